/*
 * Registers a daily background job with WorkManager that publishes software info through
 * ISoftwareInfoPublishingService. The job runs only while the device is connected to a network and
 * charging. Each run starts the publish on the main thread. Stopping the job cancels the shared
 * token source that the publish call receives. Whatever happens, the completer is finally reported
 * as successful.
 */
using System;
using System.Linq.Expressions;
using System.Threading.Tasks;
using Android.Content;
using AndroidX.Concurrent.Futures;
using AndroidX.Work;
using SolteLio;
using SolteLio.Applications.Services;
using SolteLio.Diagnostics;
using SolteLio.Threading.Tasks;
using SolteLio.UI;
using SolteLio.Work;
using TimeSpan = System.TimeSpan;

namespace SafeZoneApp.Workers
{
  public class SafeZoneAppSoftwarePublishingWorker : ListenableWorkerEx
  {
    public const string JobId = "UpdateSoftwareInfo";

    private readonly AutoResetCancellationTokenSource _jobCts;
    /// <summary>
    /// This removes the unique work named by JobId, which pairs with Schedule.
    /// </summary>
    public static void Cancel()
    {
      WorkManager.CancelUniqueWork( JobId );
    }

    public static void Schedule()
    {
      // The period is 24 hours with a 12-hour flex window, so each run falls within the last 12
      // hours of its 24-hour period.
      var request = new PeriodicWorkRequest.Builder( typeof( SafeZoneAppSoftwarePublishingWorker ), TimeSpan.FromHours( 24 ), TimeSpan.FromHours( 12 ) )
        .SetConstraints( new Constraints.Builder().SetRequiredNetworkType( NetworkType.Connected ).SetRequiresCharging( true ).Build() )
        .Build();
      // The Replace policy means a new call swaps out any job already enqueued under JobId.
      WorkManager.EnqueueUniquePeriodicWork( JobId, ExistingPeriodicWorkPolicy.Replace, request );
    }

    [Preserve]
    public SafeZoneAppSoftwarePublishingWorker( Context appContext, WorkerParameters workerParams ) : base( appContext, workerParams )
    {
      using (SolteLioDiagnostics.SuppressDisposeTracking())
      {
        _jobCts = new AutoResetCancellationTokenSource();
      }
    }

    public override void OnStopped()
    {
      // Cancelling the token is how a stop by WorkManager reaches the running ExecuteAsync call.
      _jobCts.Cancel();
      base.OnStopped();
    }

    public override Java.Lang.Object AttachCompleter( CallbackToFutureAdapter.Completer completer )
    {
      // The publish runs as fire-and-forget on the main thread, and the outcome is reported only
      // through the completer. The returned JobId acts as the future's debug tag.
      TaskEx.RunOnMain( () => Publish( completer ) ).Ignore();
      return JobId;
    }


    private async Task Publish( CallbackToFutureAdapter.Completer completer )
    {
      var application = (AndroidSafeZoneAppApplication) AndroidSafeZoneAppApplication.Current;
      // Services are resolved before Resolve is called, because the worker may run without any UI
      // having started.
      application.ResolveServices();

      try
      {
        await Resolve<ISoftwareInfoPublishingService>().ExecuteAsync(x => x.Publish(), x => x.IsPublishing, new AsyncOptions( _jobCts.Token ));
        this.For().Verbose( "Software publishing job has completed." );
      }
      catch (Exception e)
      {
        this.For().With( e ).Error( "Failed to publish software info." );
      }
      finally
      {
        // Success is reported even when publishing threw or was cancelled, so a failed run is only
        // logged.
        Success( completer );
      }
    }
  }

}
