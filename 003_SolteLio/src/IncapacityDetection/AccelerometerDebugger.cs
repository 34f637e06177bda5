/*
 * Collects diagnostic figures about acceleration readings: the nested Stats keeps magnitude
 * extremes and an event count, and FormatVector renders one reading, or "null", with two-decimal
 * components for logging.
 */
using System;
using System.Diagnostics;
using SolteLio.IncapacityDetection.Accelerometer;

namespace SolteLio.IncapacityDetection
{
    public class AccelerometerDebugger
    {
        private double?    _lastTimestamp;
        private Stats      _stats;
        private readonly   TimeSpan _timeout  = TimeSpan.FromSeconds(10);

        private class Stats
        {
            /// <summary>
            /// Returns a new, empty instance on each access rather than a shared one, so resetting
            /// never affects an earlier holder.
            /// </summary>
            public static Stats Zero => new Stats();

            private double Min { get; set; }
            private double Max { get; set; }
            private double Count { get; set; }
            public void Debug( AccelerationVector vector )
            {
                Min = Math.Min( Max, vector.Length );
                Max = Math.Max( Max, vector.Length );

                Count ++;
            }
            public override string ToString() => $"MAX={Max:N2}G MIN={Min:N2}G EVENT_COUNT={Count:N0}";
        }

        private static string FormatVector( AccelerationVector Vector )
        {
            if ( Vector == null ) { return "null"; }
            return $"AccelerationVector[LEN={Vector.Length:N2} SUM={Vector.Sum:N2} (X={Vector.X:N2} Y={Vector.Y:N2} Z={Vector.Z:N2})]";
        }
    }
}
