/*
 * Schedules a daily version check with WorkManager and runs it through IVersionService. It uses
 * the same constraints as the software publishing worker: a network connection and charging. The
 * check starts on the main thread and can be cancelled through a token source that OnStopped
 * triggers. The completer is always finished with success, and any failure is only logged.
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
  public class SafeZoneAppVersionCheckWorker : ListenableWorkerEx
  {
    public const string JobId = "VersionCheckService";

    private readonly AutoResetCancellationTokenSource _jobCts;

    /// <summary>
    /// This cancels the unique work registered by Schedule under JobId.
    /// </summary>
    public static void Cancel()
    {
      WorkManager.CancelUniqueWork( JobId );
    }

    public static void Schedule()
    {
      // The 24-hour interval with a 12-hour flex window places each run in the second half of its
      // day-long period.
      var request = new PeriodicWorkRequest.Builder( typeof(SafeZoneAppVersionCheckWorker), TimeSpan.FromHours( 24 ), TimeSpan.FromHours( 12 ) )
        .SetConstraints( new Constraints.Builder().SetRequiredNetworkType( NetworkType.Connected ).SetRequiresCharging( true ).Build() )
        .Build();
      // Because the Replace policy is used, calling Schedule again swaps out the existing enqueued
      // check.
      WorkManager.EnqueueUniquePeriodicWork( JobId, ExistingPeriodicWorkPolicy.Replace, request );
    }

    [Preserve]
    public SafeZoneAppVersionCheckWorker( Context appContext, WorkerParameters workerParams ) : base( appContext, workerParams )
    {
      using (SolteLioDiagnostics.SuppressDisposeTracking())
      {
        _jobCts = new AutoResetCancellationTokenSource();
      }
    }

    public override void OnStopped()
    {
      // The cancellation reaches the ExecuteAsync call through the token that was passed in
      // AsyncOptions.
      _jobCts.Cancel();
      base.OnStopped();
    }

    public override Java.Lang.Object AttachCompleter( CallbackToFutureAdapter.Completer completer )
    {
      // The check is not awaited here. The completer passed in is what tells WorkManager the work
      // is done, and JobId is returned as the debug tag.
      TaskEx.RunOnMain( () => Check( completer ) ).Ignore();
      return JobId;
    }

    private async Task Check( CallbackToFutureAdapter.Completer completer )
    {
      var application = (AndroidSafeZoneAppApplication) AndroidSafeZoneAppApplication.Current;
      // The services must be resolved before Resolve is used, even when the app starts only for
      // this job.
      application.ResolveServices();

      try
      {
        await Resolve<IVersionService>().ExecuteAsync( x => x.Check(), x => x.IsChecking, new AsyncOptions( _jobCts.Token ) );
        this.For().Verbose( "Version check job has completed." );
      }
      catch (Exception e)
      {
        this.For().With( e ).Error( "Failed to check version service." );
      }
      finally
      {
        // This runs on every path, so a thrown or cancelled check still counts as a successful
        // run.
        Success( completer );
      }
    }
  }

}
