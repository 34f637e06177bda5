/*
 * Adapts System.Threading.Timer to ITimer: construction starts the timer with the given callback
 * and schedule, Change forwards to it, and disposal releases it.
 */
using System;
using System.Threading;

using SolteLio.Diagnostics;

using PostSharp.Patterns.Contracts;

namespace SolteLio.Threading
{
	public sealed class SystemTimer
		: DisposableObject, ITimer
	{
		public static new SystemTimer Create(TimerCallback callback, object state, TimeSpan dueTime, TimeSpan period)
		{
			return new SystemTimer(callback, state, dueTime, period);
		}

		public SystemTimer([NotNull] TimerCallback callback, object state, TimeSpan dueTime, TimeSpan period)
		{
			_timer = new Timer(callback, state, dueTime, period);
		}

		private readonly Timer _timer;

		protected override void OnDisposing()
		{
			// The empty using block disposes the timer before the base disposal runs.
			using (_timer)
			{
			}

			base.OnDisposing();
		}

		#region ITimer

		public bool Change(TimeSpan dueTime, TimeSpan period)
		{
			return _timer.Change(dueTime, period);
		}

		#endregion
	}
}
