// Stand-in for AndroidX Work, concurrent futures and Guava's ListenableFuture as the library calls them: a worker's future completes when its completer is set.
using System;
using System.Threading.Tasks;
using Android.Content;
using Android.Runtime;

namespace Google.Common.Util.Concurrent
{
	public interface IListenableFuture : IJavaObject
	{
		// Blocks until the future is complete.
		Java.Lang.Object Get ();
	}
}

namespace AndroidX.Concurrent.Futures
{
	using Google.Common.Util.Concurrent;

	public static class CallbackToFutureAdapter
	{
		public interface IResolver : IJavaObject
		{
			Java.Lang.Object AttachCompleter (Completer p0);
		}

		public static IListenableFuture GetFuture (IResolver callback)
		{
			var future = new Future ();
			callback.AttachCompleter (new Completer (future));
			return future;
		}

		[Register ("androidx/concurrent/futures/CallbackToFutureAdapter$Completer", DoNotGenerateAcw = true)]
		public sealed class Completer : Java.Lang.Object
		{
			readonly Future future;
			internal Completer (Future future) { this.future = future; }
			public bool Set (Java.Lang.Object value) => future.Source.TrySetResult (value);
		}

		internal static IListenableFuture Completed (Java.Lang.Object value)
		{
			var future = new Future ();
			future.Source.SetResult (value);
			return future;
		}

		internal sealed class Future : Java.Lang.Object, IListenableFuture
		{
			internal TaskCompletionSource<Java.Lang.Object> Source { get; } = new TaskCompletionSource<Java.Lang.Object> ();
			public Java.Lang.Object Get () => Source.Task.GetAwaiter ().GetResult ();
		}
	}
}

namespace AndroidX.Work
{
	using AndroidX.Concurrent.Futures;

	[Register ("androidx/work/WorkerParameters", DoNotGenerateAcw = true)]
	public sealed class WorkerParameters : Java.Lang.Object
	{
	}

	[Register ("androidx/work/ListenableWorker", DoNotGenerateAcw = true)]
	public abstract class ListenableWorker : Java.Lang.Object
	{
		protected ListenableWorker (Context appContext, WorkerParameters workerParams) { ApplicationContext = appContext; }
		protected ListenableWorker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) { }

		public Context ApplicationContext { get; }

		public abstract Google.Common.Util.Concurrent.IListenableFuture StartWork ();

		// Called when the work is stopped before it finished; IsStopped tells the work to end.
		public bool IsStopped { get; private set; }

		public virtual void OnStopped () { }

		internal void Stop ()
		{
			IsStopped = true;
			OnStopped ();
		}

		[Register ("androidx/work/ListenableWorker$Result", DoNotGenerateAcw = true)]
		public class Result : Java.Lang.Object
		{
			public static Result InvokeSuccess () => new Result ();
		}
	}

	public enum NetworkType { NotRequired, Connected, Unmetered, NotRoaming, Metered }

	public enum ExistingPeriodicWorkPolicy { Replace, Keep }

	[Register ("androidx/work/Constraints", DoNotGenerateAcw = true)]
	public sealed class Constraints : Java.Lang.Object
	{
		public NetworkType RequiredNetworkType { get; private set; }
		public bool RequiresCharging { get; private set; }

		[Register ("androidx/work/Constraints$Builder", DoNotGenerateAcw = true)]
		public sealed class Builder : Java.Lang.Object
		{
			readonly Constraints constraints = new Constraints ();
			public Builder SetRequiredNetworkType (NetworkType networkType) { constraints.RequiredNetworkType = networkType; return this; }
			public Builder SetRequiresCharging (bool requiresCharging) { constraints.RequiresCharging = requiresCharging; return this; }
			public Constraints Build () => constraints;
		}
	}

	[Register ("androidx/work/WorkRequest", DoNotGenerateAcw = true)]
	public abstract class WorkRequest : Java.Lang.Object
	{
		public Type WorkerClass { get; internal set; }
		public Constraints Constraints { get; internal set; } = new Constraints ();
	}

	[Register ("androidx/work/OneTimeWorkRequest", DoNotGenerateAcw = true)]
	public sealed class OneTimeWorkRequest : WorkRequest
	{
		[Register ("androidx/work/OneTimeWorkRequest$Builder", DoNotGenerateAcw = true)]
		public sealed class Builder : Java.Lang.Object
		{
			readonly OneTimeWorkRequest request = new OneTimeWorkRequest ();
			public Builder (Type workerClass) { request.WorkerClass = workerClass; }
			public Builder SetConstraints (Constraints constraints) { request.Constraints = constraints; return this; }
			public OneTimeWorkRequest Build () => request;
		}
	}

	[Register ("androidx/work/PeriodicWorkRequest", DoNotGenerateAcw = true)]
	public sealed class PeriodicWorkRequest : WorkRequest
	{
		// WorkManager raises shorter intervals to this minimum.
		public static readonly TimeSpan MinPeriodicInterval = TimeSpan.FromMinutes (15);

		public TimeSpan RepeatInterval { get; private set; }
		public TimeSpan FlexInterval { get; private set; }

		[Register ("androidx/work/PeriodicWorkRequest$Builder", DoNotGenerateAcw = true)]
		public sealed class Builder : Java.Lang.Object
		{
			readonly PeriodicWorkRequest request = new PeriodicWorkRequest ();
			public Builder (Type workerClass, TimeSpan repeatInterval, TimeSpan flexInterval)
			{
				request.WorkerClass = workerClass;
				request.RepeatInterval = repeatInterval < MinPeriodicInterval ? MinPeriodicInterval : repeatInterval;
				request.FlexInterval = flexInterval > request.RepeatInterval ? request.RepeatInterval : flexInterval;
			}
			public Builder SetConstraints (Constraints constraints) { request.Constraints = constraints; return this; }
			public PeriodicWorkRequest Build () => request;
		}
	}

	// Keeps the enqueued unique work by name; a one-time request's worker is started in-process at once,
	// a periodic one's soon after on the main thread, as with no initial delay (once: its periods outlast a run).
	[Register ("androidx/work/WorkManager", DoNotGenerateAcw = true)]
	public class WorkManager : Java.Lang.Object
	{
		static readonly WorkManager instance = new WorkManager ();
		public static WorkManager GetInstance (Context context) => instance;

		readonly System.Collections.Generic.Dictionary<string, WorkRequest> unique = new System.Collections.Generic.Dictionary<string, WorkRequest> ();
		readonly System.Collections.Generic.Dictionary<WorkRequest, ListenableWorker> running = new System.Collections.Generic.Dictionary<WorkRequest, ListenableWorker> ();

		public WorkRequest GetUniqueWork (string uniqueWorkName)
		{
			lock (unique)
				return unique.TryGetValue (uniqueWorkName, out var request) ? request : null;
		}

		public void Enqueue (WorkRequest workRequest)
		{
			// Requests other than one-time ones, such as a periodic request, are dropped here,
			// whereas WorkManager enqueues any WorkRequest.
			if (!(workRequest is OneTimeWorkRequest))
				return;
			Start (workRequest);
		}

		void Start (WorkRequest workRequest)
		{
			// The request's Constraints are not checked, so the worker starts at once, whereas
			// WorkManager waits until the network and charging needs are met.
			var worker = (ListenableWorker) Activator.CreateInstance (workRequest.WorkerClass, Android.App.Application.Context, new WorkerParameters ());
			lock (unique)
				running [workRequest] = worker;
			// Only a future from this stub's CallbackToFutureAdapter passes this cast, and any
			// other IListenableFuture from StartWork throws InvalidCastException.
			var future = (CallbackToFutureAdapter.Future) worker.StartWork ();
			future.Source.Task.ContinueWith (_ => { lock (unique) running.Remove (workRequest); }, TaskScheduler.Default);
		}

		public void EnqueueUniquePeriodicWork (string uniqueWorkName, ExistingPeriodicWorkPolicy existingPeriodicWorkPolicy, PeriodicWorkRequest periodicWork)
		{
			lock (unique) {
				if (existingPeriodicWorkPolicy == ExistingPeriodicWorkPolicy.Keep && unique.ContainsKey (uniqueWorkName))
					return;
			}
			CancelUniqueWork (uniqueWorkName);
			lock (unique)
				unique [uniqueWorkName] = periodicWork;
			new Android.OS.Handler (Android.OS.Looper.MainLooper).Post (() => {
				lock (unique) {
					if (!unique.TryGetValue (uniqueWorkName, out var request) || request != periodicWork)
						return;
				}
				Start (periodicWork);
			});
		}

		public void CancelUniqueWork (string uniqueWorkName)
		{
			ListenableWorker worker = null;
			lock (unique) {
				if (!unique.TryGetValue (uniqueWorkName, out var request))
					return;
				unique.Remove (uniqueWorkName);
				if (running.TryGetValue (request, out worker))
					running.Remove (request);
			}
			worker?.Stop ();
		}
	}
}
