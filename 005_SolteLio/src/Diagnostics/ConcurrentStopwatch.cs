using System;
using System.Diagnostics;
using SolteLio.Threading;

namespace SolteLio.Diagnostics
{
    /// <summary>
    /// Lock-free stopwatch: each change swaps in a new immutable State, so readers always see a
    /// consistent running flag, start and elapsed total.
    /// </summary>
    public sealed class ConcurrentStopwatch
    {
        readonly InterlockedReference<State> _state = new InterlockedReference<State>(new State(false, 0L, 0L));

        /// <summary>Gets the total elapsed time measured by the current instance.</summary>
        /// <returns>A read-only <see cref="T:System.TimeSpan"></see> representing the total elapsed time measured by the current
        ///     instance.</returns>
        public TimeSpan Elapsed => new TimeSpan(GetElapsedTicks());

        /// <summary>
        ///     Gets the total elapsed time measured by the current instance, in milliseconds.
        /// </summary>
        /// <returns>A read-only long integer representing the total number of milliseconds measured by the current instance.</returns>
        public long ElapsedMilliseconds => GetElapsedTicks() / TimeSpan.TicksPerMillisecond;

        /// <summary>Gets the total elapsed time measured by the current instance, in timer ticks.</summary>
        /// <returns>A read-only long integer representing the total number of timer ticks measured by the current instance.</returns>
        public long ElapsedTicks => GetElapsedTicks();

        /// <summary>Gets a value indicating whether the <see cref="System.Diagnostics.Stopwatch" /> timer is running.</summary>
        /// <returns>
        ///   <see langword="true" /> if the <see cref="System.Diagnostics.Stopwatch" /> instance is currently running and measuring elapsed
        ///     time for an interval; otherwise, <see langword="false" />.</returns>
        public bool IsRunning => _state.Value.IsRunning;

        /// <summary>Stops time interval measurement and resets the elapsed time to zero.</summary>
        public void Reset() => _state.Exchange(new State(false, 0L, 0L));

        /// <summary>
        ///     Stops time interval measurement, resets the elapsed time to zero, and starts measuring elapsed time.
        /// </summary>
        public void Restart() => _state.Exchange(new State(true, GetTimestamp(), 0L));

        /// <summary>Starts, or resumes, measuring elapsed time for an interval.</summary>
        public void Start()
        {
            // The state is read once so the check and the compare-exchange refer to the same
            // snapshot.
            State state = _state;
            if(state.IsRunning)
            {
                return;
            }

            // If another thread changed the state first, the exchange fails and this call has no
            // effect.
            _state.CompareExchange(new State(true, GetTimestamp(), state.Elapsed), state);
        }

        /// <summary>Stops measuring elapsed time for an interval.</summary>
        public void Stop()
        {
            State state = _state;
            if(!state.IsRunning)
            {
                return;
            }

            // Folds the running interval into Elapsed; Max keeps the total from going negative if
            // timestamps go backwards.
            _state.CompareExchange(new State(false, state.Started, Max(0L,
                state.Elapsed + (GetTimestamp() - state.Started))), state);
        }

        /// <summary>
        /// Ticks per second; Frequency of 10,000,000 means one tick is 100 ns, matching TimeSpan
        /// ticks, so Elapsed uses ticks directly.
        /// </summary>
        public const long Frequency = 10000000L;

        public const bool IsHighResolution = true;

        /// <summary>Gets the current number of ticks in the timer mechanism.</summary>
        /// <returns>A long integer representing the tick counter value of the underlying timer mechanism.</returns>
        public static long GetTimestamp()
        {
            return TimePoint.GetTimestamp();
        }

        static long Max(long value1, long value2)
        {
            if(value1 > value2)
            {
                return value1;
            }

            return value2;
        }

        public static ConcurrentStopwatch StartNew()
        {
            var stopwatch = new ConcurrentStopwatch();
            stopwatch.Start();
            return stopwatch;
        }

        /// <summary>
        /// Reads the state once; while running, adds the time since Started, e.g. Elapsed 500 plus
        /// now 1,200 minus Started 1,000 gives 700.
        /// </summary>
        long GetElapsedTicks()
        {
            State state = _state;
            var elapsed = state.Elapsed;
            if(state.IsRunning)
            {
                elapsed += GetTimestamp() - state.Started;
            }

            return elapsed;
        }

        sealed class State
        {
            public State(bool isRunning, long started, long elapsed)
            {
                IsRunning = isRunning;
                Started = started;
                Elapsed = elapsed;
            }

            public long Elapsed { get; }

            public bool IsRunning { get; }

            public long Started { get; }
        }
    }
}
