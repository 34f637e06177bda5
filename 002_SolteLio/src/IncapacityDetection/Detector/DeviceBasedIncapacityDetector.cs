/*
 * Connects a MultiEventDetector to an accelerometer that the subclass supplies, and republishes
 * the detector's events through Detected. Start builds the detector and subscribes the forwarder
 * first. Only then does it create and start the accelerometer, so readings never reach a detector
 * whose events are not yet forwarded. The started state depends only on the accelerometer field,
 * which Stop clears.
 */
using System;
using System.Collections.Generic;
using System.Reactive.Concurrency;
using SolteLio.IncapacityDetection.Accelerometer;
using SolteLio.Reactive.Subjects;
using SolteLio.Threading.Tasks;

namespace SolteLio.IncapacityDetection.Detector;

[CancelAsync]
public abstract class DeviceBasedIncapacityDetector : IDeviceBasedIncapacityDetector, IDisposable
{
    [PublicAPI]
    private readonly WeakSubject<MultiEventDetector.Event> _detectedSubject = new WeakSubject<MultiEventDetector.Event>();
    private IAccelerometer _accelerometer;
    private IDisposable _detectedSubjectDisposable;
    private MultiEventDetector _detector;

    protected abstract IAccelerometer CreateAccelerometer(List<IAccelerometerDestination> destinations);

    public void Dispose()
    {
	    Dispose(true);
    }

    private void Dispose(bool disposing)
    {
	    if (!disposing)
	    {
		    return;
	    }

	    if (IsStarted)
	    {
		    // Stop throws when not started, hence the check.
		    Stop();
	    }

	    CleanupDisposables();
	    using (_detectedSubject) {}
    }

    public bool IsStarted => _accelerometer != null;

    public IObservable<MultiEventDetector.Event> Detected => _detectedSubject.Subscriber;

    public void Start([NotNull] DetectorParameters detectorParameters, [NotNull] HashSet<MultiEventDetector.Event> detectModes, IScheduler scheduler = null)
    {
	    _detector = new MultiEventDetector(scheduler);
	    _detector.Start(detectorParameters, TimeSpan.FromSeconds(0.5));
	    _detector.DetectModes = detectModes;

	    _detectedSubjectDisposable = _detector.Detected.Subscribe(e => _detectedSubject.OnNext(e));
	    // The detector, cast to IAccelerometerDestination, is the accelerometer's only
	    // destination.
	    _accelerometer = CreateAccelerometer(new List<IAccelerometerDestination>{(IAccelerometerDestination)_detector});
	    _accelerometer.Start();
    }

    public void Stop()
    {
	    if (!IsStarted)
	    {
		    throw new Exception("Not started");
	    }

	    CleanupDisposables();
	    _accelerometer = null;
    }

    private void CleanupDisposables()
    {
	    // Each empty using block disposes one field in turn. Using statements skip null values, so
	    // this does not throw on fields that were never set.
	    using (_detectedSubjectDisposable)
	    using (_detector)
	    using (_accelerometer) {}
    }
}
