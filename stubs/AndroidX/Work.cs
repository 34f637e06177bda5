// Stand-in for AndroidX Work, concurrent futures and Guava's ListenableFuture as the library calls them: a worker's future completes when its completer is set.
using System;
using System.Threading.Tasks;
using Android.Content;
using Android.Runtime;

namespace Google.Common.Util.Concurrent
{
	public interface IListenableFuture : IJavaObject
	{
		// Blocks until the future is complete.
		Java.Lang.Object Get ();
	}
}

namespace AndroidX.Concurrent.Futures
{
	using Google.Common.Util.Concurrent;

	public static class CallbackToFutureAdapter
	{
		public interface IResolver : IJavaObject
		{
			Java.Lang.Object AttachCompleter (Completer p0);
		}

		public static IListenableFuture GetFuture (IResolver callback)
		{
			var future = new Future ();
			callback.AttachCompleter (new Completer (future));
			return future;
		}

		[Register ("androidx/concurrent/futures/CallbackToFutureAdapter$Completer", DoNotGenerateAcw = true)]
		public sealed class Completer : Java.Lang.Object
		{
			readonly Future future;
			internal Completer (Future future) { this.future = future; }
			public bool Set (Java.Lang.Object value) => future.Source.TrySetResult (value);
		}

		internal static IListenableFuture Completed (Java.Lang.Object value)
		{
			var future = new Future ();
			future.Source.SetResult (value);
			return future;
		}

		internal sealed class Future : Java.Lang.Object, IListenableFuture
		{
			internal TaskCompletionSource<Java.Lang.Object> Source { get; } = new TaskCompletionSource<Java.Lang.Object> ();
			public Java.Lang.Object Get () => Source.Task.GetAwaiter ().GetResult ();
		}
	}
}

namespace AndroidX.Work
{
	[Register ("androidx/work/WorkerParameters", DoNotGenerateAcw = true)]
	public sealed class WorkerParameters : Java.Lang.Object
	{
	}

	[Register ("androidx/work/ListenableWorker", DoNotGenerateAcw = true)]
	public abstract class ListenableWorker : Java.Lang.Object
	{
		protected ListenableWorker (Context appContext, WorkerParameters workerParams) { ApplicationContext = appContext; }
		protected ListenableWorker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) { }

		public Context ApplicationContext { get; }

		public abstract Google.Common.Util.Concurrent.IListenableFuture StartWork ();

		// Called when the work is stopped before it finished; IsStopped tells the work to end.
		public bool IsStopped { get; private set; }

		public virtual void OnStopped () { }

		internal void Stop ()
		{
			IsStopped = true;
			OnStopped ();
		}

		[Register ("androidx/work/ListenableWorker$Result", DoNotGenerateAcw = true)]
		public class Result : Java.Lang.Object
		{
			public static Result InvokeSuccess () => new Result ();
		}
	}

	[Register ("androidx/work/WorkManager", DoNotGenerateAcw = true)]
	public class WorkManager : Java.Lang.Object
	{
		static readonly WorkManager instance = new WorkManager ();
		public static WorkManager GetInstance (Context context) => instance;
	}
}
