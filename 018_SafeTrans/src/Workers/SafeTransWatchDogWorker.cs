/*
 * A periodic job whose only work is to resolve the application's services on the main thread and
 * then report success. Schedule enqueues it as a unique periodic job that replaces any earlier one
 * with the same id. Cancel removes it.
 */
using System;

using SolteLio;
using SolteLio.Work;
using SolteLio.Threading.Tasks;

using AndroidX.Concurrent.Futures;
using AndroidX.Work;
using Android.Content;

namespace SafeTrans.Workers
{
	public class SafeTransWatchDogWorker: ListenableWorkerEx
	{
		[Preserve]
		public SafeTransWatchDogWorker(Context appContext, WorkerParameters workerParams)
		: base(appContext, workerParams)
		{
		}

		public override Java.Lang.Object AttachCompleter(CallbackToFutureAdapter.Completer completer)
		{
			TaskEx.RunOnMain(() =>
			{
				AndroidSafeTransApplication.Current.ResolveServices();
				// If ResolveServices throws, Success is never called, and IgnoreFaulted drops the
				// fault.
				Success(completer);
			})
			.IgnoreFaulted();

			return JobId;
		}

		public const string JobId = "WatchDogService";

		public static void Cancel()
		{
			WorkManager.CancelUniqueWork(JobId);
		}

		public static void Schedule()
		{
			// The 10 second period and 1 second flex are below WorkManager's minimum periodic
			// values, which it raises to those minimums. No constraints are set.
			var workRequest = new PeriodicWorkRequest
				.Builder(typeof(SafeTransWatchDogWorker), TimeSpan.FromSeconds(10), TimeSpan.FromSeconds(1))
				.Build();

			WorkManager.EnqueueUniquePeriodicWork(JobId, ExistingPeriodicWorkPolicy.Replace, workRequest);
		}
	}
}
