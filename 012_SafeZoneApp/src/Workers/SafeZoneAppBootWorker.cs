/*
 * Runs a one-off background job that makes sure the application's services are resolved. Schedule
 * enqueues a single run, and AttachCompleter posts ResolveServices to the main thread, then
 * reports success.
 */
namespace SafeZoneApp.Workers
{
	using System;
	using AndroidX.Concurrent.Futures;
	using AndroidX.Work;
	using Android.Content;
	using SolteLio;
	using SolteLio.Threading;
	using SolteLio.Threading.Tasks;
	using SolteLio.Work;
	using Java.Lang;

	/******************************************************************************/
	public class SafeZoneAppBootWorker : ListenableWorkerEx
	{
		/******************************************************************************/
		public static void Schedule()
		{
			// The request is neither unique nor constrained, so each Schedule call enqueues
			// another run.
			var WorkRequest = new OneTimeWorkRequest.Builder( typeof( SafeZoneAppBootWorker ) ).Build();
			WorkManager.Enqueue( WorkRequest );
		}

		/******************************************************************************/
		public const string JobId = "BootService";

		/******************************************************************************/
		[ Preserve ]
		public SafeZoneAppBootWorker( Context appContext, WorkerParameters workerParams )
			: base( appContext, workerParams )
		{
		}

		/******************************************************************************/
		public override Java.Lang.Object AttachCompleter( CallbackToFutureAdapter.Completer completer )
		{
			TaskEx.RunOnMain( () =>
			{
				AndroidSafeZoneAppApplication.Current.ResolveServices();

				Success( completer );
			} ).IgnoreFaulted();

			// JobId is returned as the tag object that CallbackToFutureAdapter keeps for debugging
			// the future.
			return ( JobId );
		}
	}
}
