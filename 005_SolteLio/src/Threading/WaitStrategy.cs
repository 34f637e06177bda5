/*
 * Builds IWaitStrategy instances that map a WaitState to the period before the next attempt. Fixed
 * and None ignore the state, ForEach indexes a list by Iteration, Incremental grows linearly and
 * Multiplied geometrically, and Delegate defers to a caller's function; Abort and an exhausted
 * ForEach return TimeSpan.MinValue.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using PostSharp.Patterns.Contracts;

namespace SolteLio.Threading
{
	public static class WaitStrategy
	{
		public static readonly IWaitStrategy Abort = new AbortWaitStrategy();
		public static readonly IWaitStrategy None = new NoneWaitStrategy();

		public static IWaitStrategy Delegate([NotNull] Func<WaitState, TimeSpan> function)
		{
			return new DelegateWaitStrategy(function);
		}

		public static IWaitStrategy Fixed([GreaterThanOrEqualToTimeSpanZero] TimeSpan period)
		{
			return new FixedWaitStrategy(period);
		}

		public static IWaitStrategy ForEach([NotEmpty] IEnumerable<TimeSpan> periods)
		{
			return new ForEachWaitStrategy(periods);
		}

		public static IWaitStrategy ForEach([NotEmpty] params TimeSpan[] periods)
		{
			return new ForEachWaitStrategy(periods);
		}

		public static IWaitStrategy Incremental([GreaterThanOrEqualToTimeSpanZero] TimeSpan initial, [GreaterThanTimeSpanZero] TimeSpan step)
		{
			return new IncrementalWaitStrategy(initial, step);
		}

		public static IWaitStrategy Multiplied([GreaterThanOrEqualToTimeSpanZero] TimeSpan initial, [GreaterThan(0)] double multiplicand)
		{
			return new MultipliedWaitStrategy(initial, multiplicand);
		}

		private class DelegateWaitStrategy
			: IWaitStrategy
		{
			public DelegateWaitStrategy(Func<WaitState, TimeSpan> function)
			{
				_function = function;
			}

			private readonly Func<WaitState, TimeSpan> _function;

			public TimeSpan GetNextPeriod(WaitState state)
			{
				return _function.Invoke(state);
			}
		}

		private class FixedWaitStrategy
			: IWaitStrategy
		{
			public FixedWaitStrategy(TimeSpan period)
			{
				_period = period;
			}

			private readonly TimeSpan _period;

			public TimeSpan GetNextPeriod(WaitState state)
			{
				return _period;
			}
		}

		private class ForEachWaitStrategy
			: IWaitStrategy
		{
			public ForEachWaitStrategy(IEnumerable<TimeSpan> periods)
			{
				// ToArray copies the sequence once, so later changes to the caller's collection or
				// array do not alter the periods.
				_periods = periods.ToArray();
			}

			private readonly TimeSpan[] _periods;

			public TimeSpan GetNextPeriod([NotNull] WaitState state)
			{
				// With periods [1s, 5s], iterations 0 and 1 give 1s and 5s, and iteration 2 gives
				// TimeSpan.MinValue.
				return state.Iteration < _periods.Length ? _periods[state.Iteration] : TimeSpan.MinValue;
			}
		}

		private class IncrementalWaitStrategy
			: IWaitStrategy
		{
			public IncrementalWaitStrategy(TimeSpan initial, TimeSpan step)
			{
				_initial = initial;
				_step = step;
			}

			private readonly TimeSpan _initial;
			private readonly TimeSpan _step;

			public TimeSpan GetNextPeriod([NotNull] WaitState state)
			{
				try
				{
					// Linear growth: initial 1s and step 2s give 1s, 3s, 5s, then 7s at iteration
					// 3; overflow of the product or sum is caught and capped at TimeSpan.MaxValue.
					return _initial + _step.Multiply(state.Iteration);
				}
				catch (OverflowException)
				{
					return TimeSpan.MaxValue;
				}
			}
		}

		private class MultipliedWaitStrategy
			: IWaitStrategy
		{
			public MultipliedWaitStrategy(TimeSpan initial, double multiplicand)
			{
				_initial = initial;
				_multiplicand = multiplicand;
			}

			private readonly TimeSpan _initial;
			private readonly double _multiplicand;

			public TimeSpan GetNextPeriod([NotNull] WaitState state)
			{
				try
				{
					// Geometric growth: initial 100ms and multiplicand 2 give 800ms at iteration
					// 3, while a multiplicand below 1 shrinks the period instead. Results beyond
					// TimeSpan's range throw OverflowException and are capped at
					// TimeSpan.MaxValue.
					return _initial.Multiply(Math.Pow(_multiplicand, state.Iteration));
				}
				catch (OverflowException)
				{
					return TimeSpan.MaxValue;
				}
			}
		}

		private class NoneWaitStrategy
			: IWaitStrategy
		{
			public TimeSpan GetNextPeriod(WaitState state)
			{
				return TimeSpan.Zero;
			}
		}

		private class AbortWaitStrategy
			: IWaitStrategy
		{
			public TimeSpan GetNextPeriod(WaitState state)
			{
				// The same value an exhausted ForEach strategy returns.
				return TimeSpan.MinValue;
			}
		}
	}
}
