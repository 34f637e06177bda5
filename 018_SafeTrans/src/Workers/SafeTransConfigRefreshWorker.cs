/*
 * A periodic background job that refreshes the safe zone configuration. AttachCompleter starts
 * Refresh on the main thread. Refresh resolves services, runs the refresh with the job's
 * cancellation token and logs the outcome. OnStopped cancels that token so a stopped job ends a
 * refresh already in progress.
 */
using System;
using System.Linq.Expressions;
using System.Threading.Tasks;

using SolteLio.Applications.Services;
using SolteLio.Data;
using SolteLio.Diagnostics;
using SolteLio.Work;
using SolteLio.Threading.Tasks;
using SolteLio.UI;

using AndroidX.Concurrent.Futures;
using AndroidX.Work;
using Android.Content;

namespace SafeTrans.Workers
{
	public class SafeTransConfigRefreshWorker: ListenableWorkerEx
	{
		public SafeTransConfigRefreshWorker(Context appContext, WorkerParameters workerParams)
		: base(appContext, workerParams)
		{
			using (SolteLioDiagnostics.SuppressDisposeTracking())
			{
				_jobCts = new();
			}
		}

		public override void OnStopped()
		{
			_jobCts.Cancel();

			base.OnStopped();
		}

		async Task Refresh(CallbackToFutureAdapter.Completer completer)
		{
			try
			{
				AndroidSafeTransApplication.Current.ResolveServices();

				// Runs Refresh through the service, with IsRefreshing as its busy flag, under a
				// token from the job's source.
				await Resolve<ISafeZoneService>()
					.ExecuteAsync(x => x.Refresh(), x => x.IsRefreshing, new(_jobCts.Token));

				Tracer.For(this).Verbose("SafeZone configuration refresh job has completed.");
			}
			catch (Exception ex)
			{
				Tracer.For(this).With(ex).Error("Failed to refresh safezone service.");
			}
			finally
			{
				// Success is reported in finally, so a failed or canceled refresh still completes
				// the future as a success and is not retried.
				Success(completer);
			}
		}

		public override Java.Lang.Object AttachCompleter(CallbackToFutureAdapter.Completer completer)
		{
			TaskEx.RunOnMain(() => Refresh(completer)).Ignore();

			return JobId;
		}

		readonly AutoResetCancellationTokenSource _jobCts;

		public const string JobId = "ConfigRefreshService";

		public static void Cancel()
		{
			WorkManager.CancelUniqueWork(JobId);
		}

		public static void Schedule()
		{
			// Repeats about every 24 hours within a 12 hour flex window at the end of each period,
			// and only while connected to a network and charging.
			var workRequest = new PeriodicWorkRequest
				.Builder(typeof(SafeTransConfigRefreshWorker), TimeSpan.FromHours(24), TimeSpan.FromHours(12))
				.SetConstraints(new Constraints.Builder().SetRequiredNetworkType(NetworkType.Connected).SetRequiresCharging(true).Build())
				.Build();

			// Replace swaps any queued job with the same id, so repeated Schedule calls keep a
			// single periodic job.
			WorkManager.EnqueueUniquePeriodicWork(JobId, ExistingPeriodicWorkPolicy.Replace, workRequest);
		}
	}
}
