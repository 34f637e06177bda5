/*
 * Reports readings whose Length reaches a threshold through HighGDetected, at most once per
 * cool-off period.
 */
using System;
using SolteLio.IncapacityDetection.Accelerometer;
using SolteLio.Reactive.ComponentModel;
using SolteLio.Reactive.Subjects;
using SolteLio.Threading.Tasks;

namespace SolteLio.IncapacityDetection.Detector;

[CancelAsync]
public class HighGDetector : ObservablePropertyObject, IHighGDetector
{
    private const double CoolOffPeriod = 1.0;

    private readonly double _highGThreshold;

    [PublicAPI]
    private readonly WeakSubject<AccelerationVector> _highGDetected = new WeakSubject<AccelerationVector>();

    private AccelerationVector _lastDetection;

    public HighGDetector(double highGThreshold)
    {
	    _highGThreshold = highGThreshold;

	    Validate.Argument.IsGreaterThan(nameof(highGThreshold), highGThreshold, 0);
    }

    protected override void OnDisposing()
    {
	    using (_highGDetected) {}

	    base.OnDisposing();
    }

    public IObservable<AccelerationVector> HighGDetected => _highGDetected.Subscriber;

    public void ReadingChanged(AccelerationVector vector)
    {
	    // The cool-off is cleared before the threshold test, so a reading more than 1.0 s after
	    // the last report can itself be reported.
	    if (_lastDetection != null)
	    {
		    double timeSinceLastDetection = vector.Timestamp - _lastDetection.Timestamp;
		    if (timeSinceLastDetection > CoolOffPeriod)
		    {
		        _lastDetection = null;
		    }
	    }

	    // A reading equal to the threshold counts: with 18.5, a Length of exactly 18.5 is
	    // reported.
	    if (vector.Length < _highGThreshold)
	    {
		    return;
	    }

	    // While a detection is held, further high readings are dropped and do not extend the
	    // cool-off, because _lastDetection keeps the first one.
	    if (_lastDetection == null)
	    {
		    _lastDetection = vector;
		    _highGDetected.OnNext(vector);
	    }
    }
}
