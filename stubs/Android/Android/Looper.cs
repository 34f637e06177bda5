// Stand-in for android.os Looper, Handler and HandlerThread: each looper runs its queue of callbacks on one thread; the main looper has its own thread.
using System;
using System.Collections.Generic;
using System.Threading;
using Android.Runtime;

namespace Android.OS
{
	[Register ("android/os/Looper", DoNotGenerateAcw = true)]
	public sealed class Looper : Java.Lang.Object
	{
		[ThreadStatic]
		static Looper current;
		static readonly Lazy<Looper> main = new Lazy<Looper> (StartMain);

		readonly List<(DateTime due, Action action)> queue = new List<(DateTime, Action)> ();
		bool quitting;

		Looper () { Thread = Java.Lang.Thread.CurrentThread (); }

		public Java.Lang.Thread Thread { get; }

		public static Looper MainLooper => main.Value;

		public static Looper MyLooper () => current;

		/// <summary>
		/// Calling this again on a thread that already has a looper keeps that looper in this stub,
		/// unlike Android, which throws.
		/// </summary>
		public static void Prepare () => current = current ?? new Looper ();

		// Runs the current thread's queue until QuitSafely is called.
		public static void Loop ()
		{
			var looper = current;
			while (true) {
				Action action;
				lock (looper.queue) {
					while (true) {
						// Delayed callbacks still wait until due and then run after quitting,
						// unlike Android's quitSafely, which drops those not yet due.
						if (looper.quitting && looper.queue.Count == 0)
							return;
						var wait = looper.queue.Count == 0 ? Timeout.InfiniteTimeSpan : looper.queue [0].due - DateTime.UtcNow;
						if (looper.queue.Count > 0 && wait <= TimeSpan.Zero)
							break;
						Monitor.Wait (looper.queue, wait);
					}
					action = looper.queue [0].action;
					looper.queue.RemoveAt (0);
				}
				action ();
			}
		}

		public void QuitSafely ()
		{
			lock (queue) {
				quitting = true;
				Monitor.PulseAll (queue);
			}
		}

		internal bool Enqueue (Action action, long delayMillis)
		{
			lock (queue) {
				if (quitting)
					return false;
				var due = DateTime.UtcNow.AddMilliseconds (delayMillis);
				int i = queue.FindIndex (e => e.due > due);
				queue.Insert (i < 0 ? queue.Count : i, (due, action));
				Monitor.PulseAll (queue);
				return true;
			}
		}

		internal void Remove (Action action)
		{
			lock (queue)
				queue.RemoveAll (e => e.action == action);
		}

		static Looper StartMain ()
		{
			Looper looper = null;
			using (var ready = new ManualResetEventSlim ()) {
				// The main looper runs on a background thread started on first use, not on the
				// process's main thread as on Android.
				var thread = new System.Threading.Thread (() => {
					Prepare ();
					looper = current;
					// As on Android, the main thread's synchronization context posts to its looper.
					SynchronizationContext.SetSynchronizationContext (new LooperSynchronizationContext (looper));
					ready.Set ();
					Loop ();
				}) { IsBackground = true, Name = "main" };
				thread.Start ();
				ready.Wait ();
			}
			return looper;
		}
	}

	sealed class LooperSynchronizationContext : SynchronizationContext
	{
		readonly Looper looper;

		public LooperSynchronizationContext (Looper looper) { this.looper = looper; }

		public override void Post (SendOrPostCallback d, object state) => looper.Enqueue (() => d (state), 0);

		public override void Send (SendOrPostCallback d, object state)
		{
			if (Looper.MyLooper () == looper) {
				d (state);
				return;
			}
			using (var done = new ManualResetEventSlim ()) {
				looper.Enqueue (() => { try { d (state); } finally { done.Set (); } }, 0);
				done.Wait ();
			}
		}

		public override SynchronizationContext CreateCopy () => this;
	}

	[Register ("android/os/Handler", DoNotGenerateAcw = true)]
	public class Handler : Java.Lang.Object
	{
		readonly Looper looper;

		public Handler () : this (Looper.MyLooper ()) { }
		public Handler (Looper looper) { this.looper = looper ?? throw new InvalidOperationException ("Can't create handler inside thread that has not called Looper.prepare()"); }
		public Handler (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) { }

		public Looper Looper => looper;

		public bool Post (Action action) => looper.Enqueue (action, 0);

		public bool PostDelayed (Action action, long delayMillis) => looper.Enqueue (action, delayMillis);

		public void RemoveCallbacks (Action action) => looper.Remove (action);
	}

	[Register ("android/os/HandlerThread", DoNotGenerateAcw = true)]
	public class HandlerThread : Java.Lang.Thread
	{
		readonly ManualResetEventSlim prepared = new ManualResetEventSlim ();
		Looper looper;

		public HandlerThread (string name) : base (name) { }
		/// <summary>
		/// The priority is ignored here, unlike Android, which applies it to the thread.
		/// </summary>
		public HandlerThread (string name, int priority) : base (name) { }
		public HandlerThread (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) { }

		// Waits until the thread has prepared its looper, as the platform does.
		public Looper Looper {
			get {
				prepared.Wait ();
				return looper;
			}
		}

		protected virtual void OnLooperPrepared () { }

		public override void Run ()
		{
			Looper.Prepare ();
			looper = Looper.MyLooper ();
			prepared.Set ();
			OnLooperPrepared ();
			Looper.Loop ();
		}

		public bool QuitSafely ()
		{
			looper?.QuitSafely ();
			return looper != null;
		}
	}
}
