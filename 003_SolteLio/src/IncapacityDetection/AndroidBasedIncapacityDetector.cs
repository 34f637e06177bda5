/*
 * Gives the device-based detector an Android accelerometer built on the application context, which
 * feeds its readings to the given detectors.
 */
using System.Collections.Generic;
using SolteLio.IncapacityDetection.Accelerometer;
using SolteLio.IncapacityDetection.Detector;

namespace SolteLio.IncapacityDetection
{
    public sealed class AndroidBasedIncapacityDetector : DeviceBasedIncapacityDetector
    {
        protected override IAccelerometer CreateAccelerometer( List<IAccelerometerDestination> detectors ) =>
            new AndroidAccelerometer( Android.App.Application.Context, detectors );
    }
}
