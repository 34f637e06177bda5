/*
 * Carries the outcome of probing the accelerometer: whether it is supported and a measured rate
 * for each requested sensor speed.
 */
using System.Collections.Concurrent;
using System.Collections.Generic;
using Microsoft.Maui.Devices.Sensors;

namespace SolteLio.IncapacityDetection
{
    public class AccelerometerQosResults
    {
        /// <summary>
        /// Shared result for unsupported hardware, with an empty frequency map.
        /// </summary>
        public static readonly AccelerometerQosResults NotSupported = new AccelerometerQosResults( false, new Dictionary<SensorSpeed, double>() );

        public AccelerometerQosResults( bool IsSupported, Dictionary<SensorSpeed, double> Frequencies )
        {
            this.IsSupported = IsSupported;
            this.Frequencies = Frequencies;
        }

        public bool IsSupported { get; }
        public Dictionary<SensorSpeed, double> Frequencies { get; }
    }
}
