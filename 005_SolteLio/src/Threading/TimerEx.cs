/*
 * Creates an ITimer through a replaceable factory and wraps it: an async-local ambient factory,
 * when set, takes precedence over the process-wide default, which builds a SystemTimer.
 * Constructors adapt Action callbacks, Change forwards to the inner timer, and AsStrong can pin
 * the wrapper until disposal.
 */
using System;
using System.Runtime.InteropServices;
using System.Threading;

using SolteLio.Diagnostics;

using PostSharp.Patterns.Contracts;

namespace SolteLio.Threading
{
	public sealed class TimerEx
		: DisposableObject, ITimer
	{
		/// <summary>
		/// AsyncLocal keeps the ambient factory per async flow; a value set flows to code started
		/// from that flow afterwards.
		/// </summary>
		private static readonly AsyncLocal<Func<TimerCallback, object, TimeSpan, TimeSpan, ITimer>> AsyncLocalAmbient = new AsyncLocal<Func<TimerCallback, object, TimeSpan, TimeSpan, ITimer>>();

		public static Func<TimerCallback, object, TimeSpan, TimeSpan, ITimer> AmbientTimerFunction
		{
			get { return AsyncLocalAmbient.Value; }
			set { AsyncLocalAmbient.Value = value; }
		}

		[NotNull]
		public static Func<TimerCallback, object, TimeSpan, TimeSpan, ITimer> DefaultTimerFunction { get; set; } = (callback, state, dueTime, period) => new SystemTimer(callback, state, dueTime, period);

		public static Func<TimerCallback, object, TimeSpan, TimeSpan, ITimer> CurrentTimerFunction => AmbientTimerFunction ?? DefaultTimerFunction;

		public TimerEx([NotNull] Action callback)
		{
			// Infinite due time and period create the timer stopped; it fires only after Change is
			// called.
			_timer = CurrentTimerFunction.Invoke(_ => callback.Invoke(), null, Timeout.InfiniteTimeSpan, Timeout.InfiniteTimeSpan);
		}

		public TimerEx([NotNull] Action callback, TimeSpan dueTime, TimeSpan period)
		{
			_timer = CurrentTimerFunction.Invoke(_ => callback.Invoke(), null, dueTime, period);
		}

		public TimerEx([NotNull] TimerCallback callback, object state)
		{
			_timer = CurrentTimerFunction.Invoke(callback, state, Timeout.InfiniteTimeSpan, Timeout.InfiniteTimeSpan);
		}

		public TimerEx([NotNull] TimerCallback callback, object state, TimeSpan dueTime, TimeSpan period)
		{
			_timer = CurrentTimerFunction.Invoke(callback, state, dueTime, period);
		}

		private readonly ITimer _timer;

		private GCHandle _gcHandle;

		protected override void OnDisposing()
		{
			using (_timer)
			{
				if (_gcHandle.IsAllocated)
					_gcHandle.Free();
			}

			base.OnDisposing();
		}

		public TimerEx AsStrong()
		{
			// Allocates at most one normal handle, which keeps this object reachable until
			// OnDisposing frees it.
			if (!_gcHandle.IsAllocated)
				_gcHandle = GCHandle.Alloc(this);

			return this;
		}

		#region ITimer

		public bool Change(TimeSpan dueTime, TimeSpan period)
		{
			return _timer.Change(dueTime, period);
		}

		#endregion
	}
}
