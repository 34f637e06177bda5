/*
 * Refreshes the SafeZone configuration as a periodic background job. Schedule registers a unique
 * job under JobId, and Cancel removes it by the same name. Each run resolves the application's
 * services, runs the service's Refresh with a token that OnStopped cancels, logs the result and
 * then reports success.
 */
namespace SafeZoneApp.Workers
{
	using System;
	using System.Threading.Tasks;
	using AndroidX.Concurrent.Futures;
	using AndroidX.Work;
	using Android.Content;
	using Android.Runtime;
	using SolteLio;
	using SolteLio.Applications.Services;
	using SolteLio.Diagnostics;
	using SolteLio.Threading;
	using SolteLio.Threading.Tasks;
	using SolteLio.UI;
	using SolteLio.Work;
	using Java.Lang;

	/****************************************************************************/
	public class SafeZoneAppConfigRefreshWorker : ListenableWorkerEx
	{
		/******************************************************************************/
		public static void Cancel()
		{
			WorkManager.CancelUniqueWork( JobId );
		}

		/******************************************************************************/
		public static void Schedule()
		{
			// A 24-hour interval with a 12-hour flex lets each run fall in the last 12 hours of
			// its period, only while the device is connected and charging.
			var WorkRequest = new PeriodicWorkRequest.Builder( typeof( SafeZoneAppConfigRefreshWorker ),
				TimeSpan.FromHours( 24 ),
				TimeSpan.FromHours( 12 ) )
				.SetConstraints( new Constraints.Builder()
					.SetRequiredNetworkType( NetworkType.Connected )
					.SetRequiresCharging( true )
					.Build() )
				.Build();

			// Replace cancels any job already queued under this name, so rescheduling on each
			// credential change restarts the period.
			WorkManager.EnqueueUniquePeriodicWork( JobId, ExistingPeriodicWorkPolicy.Replace, WorkRequest );
		}

		/******************************************************************************/
		public const string JobId = "ConfigRefreshService";

		/******************************************************************************/
		private readonly AutoResetCancellationTokenSource _jobCts;

		/******************************************************************************/
		[ Android.Runtime.Preserve ]
		public SafeZoneAppConfigRefreshWorker( Context appContext, WorkerParameters workerParams )
			: base( appContext, workerParams )
		{
			using ( SolteLioDiagnostics.SuppressDisposeTracking() )
			{
				_jobCts = new AutoResetCancellationTokenSource();
			}
		}

		/******************************************************************************/
		public override void OnStopped()
		{
			// Cancelling the token passed to ExecuteAsync asks an in-flight refresh to stop when
			// WorkManager stops this worker.
			_jobCts.Cancel();

			base.OnStopped();
		}

		/******************************************************************************/
		private async Task Refresh( CallbackToFutureAdapter.Completer completer )
		{
			try
			{
				// Resolution is needed here because the worker may run in a process where no
				// activity ever triggered it.
				AndroidSafeZoneAppApplication.Current.ResolveServices();
				await this.Resolve<ISafeZoneService>().ExecuteAsync( x => x.Refresh(), x => x.IsRefreshing, new AsyncOptions( _jobCts.Token ) );

				Tracer.For( this ).Verbose( "SafeZone configuration refresh job has completed." );
			}
			catch ( System.Exception e )
			{
				Tracer.For( this ).With( e ).Error( "Failed to refresh safezone service." );
			}
			finally
			{
				// Success is reported in finally, so errors and cancellation also end the run as
				// succeeded; WorkManager does not retry, and failures appear only in the log.
				Success( completer );
			}
		}

		/******************************************************************************/
		public override Java.Lang.Object AttachCompleter( CallbackToFutureAdapter.Completer completer )
		{
			// The task is ignored because Refresh handles its own errors and completes the
			// completer itself.
			TaskEx.RunOnMain( () => Refresh( completer ) ).Ignore();

			return ( JobId );
		}
	}
}
