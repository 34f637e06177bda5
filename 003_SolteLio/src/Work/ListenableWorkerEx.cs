/*
 * WorkManager worker base that turns StartWork into a callback. The future comes from
 * CallbackToFutureAdapter, which hands a completer to the subclass's AttachCompleter, and the
 * subclass reports the outcome through it, for example with Success.
 */
using System;
using Android.Content;
using Android.Runtime;
using AndroidX.Concurrent.Futures;
using AndroidX.Work;
using SolteLio.UI;
using Google.Common.Util.Concurrent;
using Application = Android.App.Application;

namespace SolteLio.Work
{
    public abstract class ListenableWorkerEx : ListenableWorker, CallbackToFutureAdapter.IResolver
    {
        /// <summary>
        /// Fetched from the application context on each access rather than stored.
        /// </summary>
        protected static WorkManager WorkManager => WorkManager.GetInstance(Application.Context);

        protected ListenableWorkerEx(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer)
        {
        }

        protected ListenableWorkerEx(Context appContext, WorkerParameters workerParams) : base(appContext, workerParams)
        {
        }

        public override IListenableFuture StartWork()
        {
            return CallbackToFutureAdapter.GetFuture(this);
        }

        public abstract Java.Lang.Object AttachCompleter(CallbackToFutureAdapter.Completer p0);

        /// <summary>
        /// Resolves from the container scope current at call time, not one captured at
        /// construction.
        /// </summary>
        protected T Resolve<T>()
        {
            return UIContainerScope.Current.Resolve<T>();
        }

        protected void Success(CallbackToFutureAdapter.Completer completer)
        {
            try
            {
                completer.Set(Result.InvokeSuccess());
            }
            catch (ObjectDisposedException)
            {
                // Do nothing - this worker was destroyed and the process killed while it was still running
            }
        }
    }
}
