/*
 * Provides a switchable wall clock that resolves to an async-local source, then a process-wide
 * default, then the real system clock. It can also shift a system-clock reading onto the timeline
 * of whichever source is current. The shift is measured from paired readings, and TimePoint ticks
 * check how long the readings took.
 */
using System.Threading;
using System;

namespace SolteLio {
    public static class TimeSource {
        private static readonly AsyncLocal<ITimeSource> AsyncLocalAmbient = new AsyncLocal<ITimeSource>();

        private static readonly TimeSpan MaxSpinDelta = TimeSpan.FromMilliseconds(100);

        public static readonly ITimeSource System = new SystemTimeSource();

        /// <summary>
        /// Volatile so that a value assigned on one thread is seen by reads on others. Null means
        /// the System source is used.
        /// </summary>
        private static volatile ITimeSource _defaultField;

        public static ITimeSource Ambient {
            get => AsyncLocalAmbient.Value;
            
            set => AsyncLocalAmbient.Value = value;
        }

        public static ITimeSource Current {
            get => Ambient ?? Default;
        }

        public static ITimeSource Default {
            get => _defaultField ?? System;
            
            set => _defaultField = value;
        }

        public static DateTimeOffset AdjustSystemTime(DateTimeOffset systemTime) {
            var timeSource = Current;
            // Returns the input unchanged when the real clock is current, because its offset is
            // zero.
            if (ReferenceEquals(timeSource, System)) return systemTime;
            var spinWait = new SpinWait();
            while (true) {
                var initialPoint = TimePoint.Now;
                var time = timeSource.UtcNow;
                var systemTimeNow = DateTimeOffset.UtcNow;
                // A pair of readings that took more than 100 ms could skew the offset, so the loop
                // spins briefly and samples again.
                if (TimePoint.Now - initialPoint > MaxSpinDelta) {
                    spinWait.SpinOnce();
                    continue;
                }
                // Applies the source's offset from the system clock. For example, a source one
                // hour ahead turns a 10:00 system time into 11:00.
                return systemTime + (time - systemTimeNow);
            }
        }

        public static DateTime FromUnixTime(long unixTimeMillis) {
            var baseDate = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);
            // Counts milliseconds from the Unix epoch in UTC. Negative values give times before
            // 1970.
            return baseDate.AddMilliseconds(unixTimeMillis);
        }

        private class SystemTimeSource : ITimeSource {
            public DateTimeOffset UtcNow {
                get => DateTimeOffset.UtcNow;
            }
        }
    }

}
