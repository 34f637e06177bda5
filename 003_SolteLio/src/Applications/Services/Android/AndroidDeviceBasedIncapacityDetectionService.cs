/*
 * Starts the Android incapacity detector for the device-based detection service, passing the given
 * parameters and supported event set with no scheduler supplied.
 */
using System.Collections.Generic;
using SolteLio.IncapacityDetection;
using SolteLio.IncapacityDetection.Detector;
using System.Reactive.Concurrency;

namespace SolteLio.Applications.Services.Android
{
    public class AndroidDeviceBasedIncapacityDetectionService : DeviceBasedIncapacityDetectionService<AndroidBasedIncapacityDetector>
    {
        protected override void StartDetector(AndroidBasedIncapacityDetector detector,
            DetectorParameters parameters, HashSet<MultiEventDetector.Event> supportedEvents)
        {
            detector.Start(parameters, supportedEvents, scheduler: null);
        }
    }
}
