/*
 * A one-time background job. When run, it resolves the application's services on the main thread
 * and then reports success. Schedule enqueues a single run with no constraints. The job id
 * returned from AttachCompleter is the future's debug tag.
 */
using SolteLio;
using SolteLio.Work;
using SolteLio.Threading.Tasks;

using AndroidX.Concurrent.Futures;
using AndroidX.Work;
using Android.Content;

namespace SafeTrans.Workers
{
	public class SafeTransBootWorker: ListenableWorkerEx
	{
		[Preserve]
		public SafeTransBootWorker(Context appContext, WorkerParameters workerParams)
		: base(appContext, workerParams)
		{
		}

		public override Java.Lang.Object AttachCompleter(CallbackToFutureAdapter.Completer completer)
		{
			TaskEx.RunOnMain(() =>
			{
				AndroidSafeTransApplication.Current.ResolveServices();
				// If ResolveServices throws, Success is not reached here, and IgnoreFaulted
				// swallows the fault.
				Success(completer);
			})
			.IgnoreFaulted();

			return JobId;
		}

		public const string JobId = "BootService";

		public static void Schedule()
		{
			var workRequest = new OneTimeWorkRequest.Builder(typeof(SafeTransBootWorker)).Build();
			WorkManager.Enqueue(workRequest);
		}
	}
}
