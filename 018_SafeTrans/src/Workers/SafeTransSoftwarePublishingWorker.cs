/*
 * A periodic background job that publishes this device's software information. AttachCompleter
 * starts Publish on the main thread and returns the job id. Publish resolves services, runs the
 * publish with a token that OnStopped cancels, and logs either completion or the error. Cancel and
 * Schedule manage the one unique periodic job under that id.
 */
using System;
using System.Linq.Expressions;
using System.Threading.Tasks;

using SolteLio;
using SolteLio.Applications.Services;
using SolteLio.Diagnostics;
using SolteLio.Work;
using SolteLio.Threading.Tasks;
using SolteLio.UI;

using AndroidX.Concurrent.Futures;
using AndroidX.Work;
using Android.Content;

namespace SafeTrans.Workers
{
	public class SafeTransSoftwarePublishingWorker: ListenableWorkerEx
	{
		[Preserve]
		public SafeTransSoftwarePublishingWorker(Context appContext, WorkerParameters workerParams)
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

		async Task Publish(CallbackToFutureAdapter.Completer completer)
		{
			try
			{
				AndroidSafeTransApplication.Current.ResolveServices();

				// Runs Publish through the service, with IsPublishing as its busy flag, and passes
				// the job token so stopping the worker can end it.
				await Resolve<ISoftwareInfoPublishingService>()
					.ExecuteAsync(x => x.Publish(), x => x.IsPublishing, new(_jobCts.Token));

				Tracer.For(this).Verbose("Software publishing job has completed.");
			}
			catch (Exception ex)
			{
				Tracer.For(this).With(ex).Error("Failed to publish software info.");
			}
			finally
			{
				// Reported in finally, so WorkManager counts every run, failed or canceled, as a
				// success and does not retry it.
				Success(completer);
			}
		}

		public override Java.Lang.Object AttachCompleter(CallbackToFutureAdapter.Completer completer)
		{
			TaskEx.RunOnMain(() => Publish(completer)).Ignore();

			return JobId;
		}

		readonly AutoResetCancellationTokenSource _jobCts;

		public const string JobId = "UpdateSoftwareInfo";

		public static void Cancel()
		{
			WorkManager.CancelUniqueWork(JobId);
		}

		public static void Schedule()
		{
			// Runs roughly daily, in the last 12 hours of each 24 hour period, and only when the
			// device is on a network and charging.
			var workRequest = new PeriodicWorkRequest
				.Builder(typeof(SafeTransSoftwarePublishingWorker), TimeSpan.FromHours(24), TimeSpan.FromHours(12))
				.SetConstraints(new Constraints.Builder().SetRequiredNetworkType(NetworkType.Connected).SetRequiresCharging(true).Build())
				.Build();

			// Replace means a new Schedule call discards the queued request with this id and
			// enqueues this one in its place.
			WorkManager.EnqueueUniquePeriodicWork(JobId, ExistingPeriodicWorkPolicy.Replace, workRequest);
		}
	}
}
