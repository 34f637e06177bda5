/*
 * Re-registers the Firebase push token as a periodic background job. Schedule registers a unique
 * job under JobId, and Cancel removes it by the same name. Each run resolves services, fetches the
 * current token, stores it on the push service and awaits Register with a token that OnStopped
 * cancels, then logs the result and reports success.
 */
namespace SafeZoneApp.Workers
{
	using System;
	using System.Threading.Tasks;
	using AndroidX.Concurrent.Futures;
	using AndroidX.Work;
	using Android.Content;
	using Android.Gms.Extensions;
	using SolteLio;
	using SolteLio.Applications.Services;
	using SolteLio.Diagnostics;
	using SolteLio.Threading;
	using SolteLio.Threading.Tasks;
	using SolteLio.UI;
	using SolteLio.Work;
	using Firebase.Messaging;
	using Java.Lang;

	/****************************************************************************/
	public class SafeZoneAppRegisterPushTokenWorker : ListenableWorkerEx
	{
		/******************************************************************************/
		public static void Cancel()
		{
			WorkManager.CancelUniqueWork( JobId );
		}

		/******************************************************************************/
		public static void Schedule()
		{
			// A 24-hour interval with a 12-hour flex runs at most about once a day, only while the
			// device is connected and charging.
			var WorkRequest = new PeriodicWorkRequest.Builder( typeof( SafeZoneAppRegisterPushTokenWorker ),
				TimeSpan.FromHours( 24 ),
				TimeSpan.FromHours( 12 ) )
				.SetConstraints( new Constraints.Builder()
					.SetRequiredNetworkType( NetworkType.Connected )
					.SetRequiresCharging( true )
					.Build() )
				.Build();

			// Replace discards any queued job with this name, so each credential change restarts
			// the schedule.
			WorkManager.EnqueueUniquePeriodicWork( JobId, ExistingPeriodicWorkPolicy.Replace, WorkRequest );
		}

		/******************************************************************************/
		public const string JobId = "RegisterPushToken";

		/******************************************************************************/
		private readonly AutoResetCancellationTokenSource _jobCts;

		/******************************************************************************/
		[ Preserve ]
		public SafeZoneAppRegisterPushTokenWorker( Context appContext, WorkerParameters workerParams )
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
			// Cancelling the token passed to ExecuteAsync asks a registration in progress to stop
			// when WorkManager stops the worker.
			_jobCts.Cancel();

			base.OnStopped();
		}

		/******************************************************************************/
		private async Task Register( CallbackToFutureAdapter.Completer completer )
		{
			try
			{
				AndroidSafeZoneAppApplication.Current.ResolveServices();

				// The token is fetched on every run rather than taken from the push service, so
				// registration uses the value Firebase currently holds.
				var Token = ( string ) ( Java.Lang.Object ) await FirebaseMessaging.Instance.GetToken().AsAsync<Java.Lang.String>();

				var PushService = this.Resolve<IPushService>();
				// The token is stored before Register runs, so the registration sees this run's
				// value.
				PushService.Token = Token;
				await PushService.ExecuteAsync( x => x.Register(), x => x.IsRegistering, new AsyncOptions( _jobCts.Token ) );

				Tracer.For( this ).Verbose( "Push token registration job has completed." );
			}
			catch ( System.Exception e )
			{
				Tracer.For( this ).With( e ).Error( "Failed to register push token." );
			}
			finally
			{
				// Success is reported in finally, even on error or cancellation, so WorkManager
				// never retries a failed run; the next attempt is the next period.
				Success( completer );
			}
		}

		/******************************************************************************/
		public override Java.Lang.Object AttachCompleter( CallbackToFutureAdapter.Completer completer )
		{
			// The task is ignored because Register catches its own errors and always completes the
			// completer.
			TaskEx.RunOnMain( () => Register( completer ) ).Ignore();

			return ( JobId );
		}
	}
}
