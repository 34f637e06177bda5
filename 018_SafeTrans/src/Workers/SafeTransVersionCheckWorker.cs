/*
 * A periodic background job that runs the version check. AttachCompleter starts Check on the main
 * thread. Check resolves services and runs the check under the job's cancellation token, which
 * OnStopped cancels. It logs the result and always completes the future as a success. Schedule and
 * Cancel manage the unique periodic job by its id.
 */
using System;
using System.Linq.Expressions;
using System.Threading.Tasks;

using SolteLio;
using SolteLio.Applications.Services;
using SolteLio.Diagnostics;
using SolteLio.Work;
using SolteLio.Threading.Tasks;

using AndroidX.Concurrent.Futures;
using AndroidX.Work;
using Android.Content;
using SolteLio.UI;

namespace SafeTrans.Workers
{
	public class SafeTransVersionCheckWorker: ListenableWorkerEx
	{
		[Preserve]
		public SafeTransVersionCheckWorker(Context appContext, WorkerParameters workerParams)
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

		async Task Check(CallbackToFutureAdapter.Completer completer)
		{
			try
			{
				AndroidSafeTransApplication.Current.ResolveServices();

				// Runs Check through the service, with IsChecking as its busy flag, under the
				// job's cancellation token.
				await Resolve<IVersionService>()
					.ExecuteAsync(x => x.Check(), x => x.IsChecking, new(_jobCts.Token));

				Tracer.For(this).Verbose("Version check job has completed.");
			}
			catch (Exception ex)
			{
				Tracer.For(this).With(ex).Error("Failed to check version service.");
			}
			finally
			{
				// Being in finally, Success runs after errors and cancellation too, so the job
				// never reports failure or asks for a retry.
				Success(completer);
			}
		}

		public override Java.Lang.Object AttachCompleter(CallbackToFutureAdapter.Completer completer)
		{
			TaskEx.RunOnMain(() => Check(completer)).Ignore();

			return JobId;
		}

		readonly AutoResetCancellationTokenSource _jobCts;

		public const string JobId = "VersionCheckService";

		public static void Cancel()
		{
			WorkManager.CancelUniqueWork(JobId);
		}

		public static void Schedule()
		{
			// Repeats about every 24 hours within a 12 hour flex window, and only while the device
			// is connected to a network and charging.
			var workRequest = new PeriodicWorkRequest
				.Builder(typeof(SafeTransVersionCheckWorker), TimeSpan.FromHours(24), TimeSpan.FromHours(12))
				.SetConstraints(new Constraints.Builder().SetRequiredNetworkType(NetworkType.Connected).SetRequiresCharging(true).Build())
				.Build();

			WorkManager.EnqueueUniquePeriodicWork(JobId, ExistingPeriodicWorkPolicy.Replace, workRequest);
		}
	}
}
