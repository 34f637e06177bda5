/*
 * Pairs a wall-clock reading with a monotonic TimePoint. The current time is then the reference
 * time plus the monotonic time elapsed since that point, and it can be shifted by a measured clock
 * offset without taking a new reading.
 */
using System;
using System.Threading;
using PostSharp.Patterns.Contracts;

namespace SolteLio.Net.Ntp
{
    public class NtpSynchronizedTime
    {
        private static readonly TimeSpan MaxSpinDelta = TimeSpan.FromMilliseconds(100.0);

        public static NtpSynchronizedTime UtcNow
        {
            get
            {
                var spinWait = new SpinWait();
                while (true)
                {
                    var referencePoint = TimePoint.Now;
                    var referenceTime = Time.UtcNow;
                    // If more than 100 ms passed between the two readings, the pair may be skewed,
                    // so the loop backs off with SpinWait and retries.
                    if (TimePoint.Now - referencePoint <= MaxSpinDelta)
                    {
                        return new NtpSynchronizedTime(referenceTime, referencePoint);
                    }

                    spinWait.SpinOnce();
                }
            }
        }

        private NtpSynchronizedTime(DateTimeOffset referenceTime, TimePoint referencePoint)
        {
            ReferenceTime = referenceTime;
            ReferencePoint = referencePoint;
        }

        public DateTimeOffset CurrentTime => ReferenceTime + ReferenceElapsed;

        public TimeSpan ReferenceElapsed => TimePoint.Now - ReferencePoint;

        public TimePoint ReferencePoint { get; }

        public DateTimeOffset ReferenceTime { get; }

        /// <summary>
        /// Returns a new instance that keeps the same reference point, leaving the original
        /// unchanged.
        /// </summary>
        public NtpSynchronizedTime Synchronize(TimeSpan systemClockOffset) => new(ReferenceTime + systemClockOffset, ReferencePoint);
    }
}
