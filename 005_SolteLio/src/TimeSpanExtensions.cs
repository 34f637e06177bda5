/*
 * Extends TimeSpan with absolute value, division and multiplication. The int overloads work on
 * whole ticks. The double overloads go through TotalSeconds and TimeSpan.FromSeconds, so they
 * carry double precision.
 */
using System;

namespace SolteLio {
    
    public static class TimeSpanExtensions {
        public static TimeSpan Abs(this TimeSpan timeSpan) {
            return TimeSpan.FromSeconds(Math.Abs(timeSpan.TotalSeconds));
        }

        public static TimeSpan Divide(this TimeSpan timeSpan, [NotEqualTo(0)] int value) {
            // Integer division truncates toward zero, so 7 ticks divided by 2 gives 3 ticks. A
            // value of 0 throws DivideByZeroException.
            return new TimeSpan(timeSpan.Ticks / value);
        }

        public static TimeSpan Divide(this TimeSpan timeSpan, [NotEqualTo(0)] double value) {
            return TimeSpan.FromSeconds(timeSpan.TotalSeconds / value);
        }

        public static TimeSpan Multiply(this TimeSpan timeSpan, int value) {
            // The long product of ticks and value has no range check.
            return new TimeSpan(timeSpan.Ticks * value);
        }

        public static TimeSpan Multiply(this TimeSpan timeSpan, double value) {
            return TimeSpan.FromSeconds(timeSpan.TotalSeconds * value);
        }
    }
}
