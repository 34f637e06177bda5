/*
 * Immutable retry counter: Next returns a copy with Iteration one higher and the original start
 * time, so Elapsed spans all iterations.
 */
using System;

namespace SolteLio.Threading
{
	public class WaitState
	{
		public WaitState()
		{
			Iteration = 0;
			Started = TimePoint.Now;
		}

		private WaitState(int iteration, TimePoint started)
		{
			Iteration = iteration;
			Started = started;
		}

		public TimeSpan Elapsed => TimePoint.Now - Started;
		public int Iteration { get; }
		private TimePoint Started { get; }

		public WaitState Next()
		{
			return new WaitState(Iteration + 1, Started);
		}
	}
}
