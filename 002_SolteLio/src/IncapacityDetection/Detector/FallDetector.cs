/*
 * Recognises a fall in a stream of accelerometer readings as a free fall followed soon after by an
 * impact, and publishes one reading per fall through FallDetected. ReadingChanged drops readings
 * whose timestamps do not increase or that arrive too far apart, then passes the rest to a state
 * machine. The first accepted reading becomes the calibration baseline and is not analysed
 * further. After that, the machine runs a FreeFallSimpleDetector and switches to an
 * ImpactSimpleDetector once free fall is confirmed. After a fall it waits out a one-second pause
 * before starting over.
 */
using System;
using System.Runtime.CompilerServices;
using SolteLio.Diagnostics;
using SolteLio.IncapacityDetection.Accelerometer;
using SolteLio.IncapacityDetection.SimpleDetector;
using SolteLio.Reactive.ComponentModel;
using SolteLio.Reactive.Subjects;
using SolteLio.Threading.Tasks;

namespace SolteLio.IncapacityDetection.Detector;

[CancelAsync]
public class FallDetector : ObservablePropertyObject, IFallDetector
{
    /// <summary>
    /// Seconds after a published fall during which readings are ignored before free-fall detection
    /// restarts.
    /// </summary>
    private const double FallDetectedDelay = 1.0;

    [PublicAPI]
    private readonly WeakSubject<AccelerationVector> _fallDetected = new WeakSubject<AccelerationVector>();

    private readonly InitialCalibrationSimpleDetector _initialCalibrationDetector = new InitialCalibrationSimpleDetector();

    private readonly double _freeFallImpactMaximumDelay;
    private readonly double _freeFallImpactMinimumThreshold;

    private readonly double _freeFallMaximumThreshold;

    private readonly double _freeFallMinimumDuration;
    /// <summary>
    /// Largest accepted gap between consecutive readings, which matches 50 Hz sampling.
    /// </summary>
    private readonly TimeSpan _maximumEventTimeDelta = TimeSpan.FromSeconds(0.02);

    private AccelerationVector _fallDetectedEvent;

    private FreeFallSimpleDetector _freeFallDetector;
    private ImpactSimpleDetector _impactSimpleDetector;
    private double? _lastTimestamp;
    private AccelerationVector _newestFreeFallEvent;
    private FallDetectorState _state;

    private static void ValidateArgumentIsPositive(string name, double value)
    {
	    Validate.Argument.IsGreaterThan(name, value, 0);
    }

    public FallDetector(double freeFallMaximumThreshold, double freeFallMinimumDuration, double freeFallImpactMinimumThreshold, double freeFallImpactMaximumDelay)
    {
	    _freeFallMaximumThreshold = freeFallMaximumThreshold;
	    _freeFallMinimumDuration = freeFallMinimumDuration;
	    _freeFallImpactMinimumThreshold = freeFallImpactMinimumThreshold;
	    _freeFallImpactMaximumDelay = freeFallImpactMaximumDelay;

	    ValidateArgumentIsPositive(nameof(freeFallMaximumThreshold), freeFallMaximumThreshold);
	    ValidateArgumentIsPositive(nameof(freeFallMinimumDuration), freeFallMinimumDuration);
	    ValidateArgumentIsPositive(nameof(freeFallImpactMinimumThreshold), freeFallImpactMinimumThreshold);
	    ValidateArgumentIsPositive(nameof(freeFallImpactMaximumDelay), freeFallImpactMaximumDelay);

	    // Strict cross-checks: with Defaults, the 0.2 s impact window must exceed the 0.1 s
	    // free-fall duration, and the 2.0 impact threshold must exceed the 0.25 free-fall
	    // threshold.
	    Validate.Argument.IsGreaterThan(nameof(freeFallImpactMaximumDelay), freeFallImpactMaximumDelay, freeFallMinimumDuration);
	    Validate.Argument.IsGreaterThan(nameof(freeFallImpactMinimumThreshold), freeFallImpactMinimumThreshold, freeFallMaximumThreshold);
    }

    protected override void OnDisposing()
    {
	    using (_fallDetected) {}

	    base.OnDisposing();
    }

    public IObservable<AccelerationVector> FallDetected => _fallDetected.Subscriber;

    public void ReadingChanged(AccelerationVector vector)
    {
	    double currentTimestamp = vector.Timestamp;

	    // A non-increasing timestamp is dropped without updating _lastTimestamp, so the next
	    // reading is still compared with the last one kept.
	    if (_lastTimestamp != null && currentTimestamp <= _lastTimestamp)
	    {
		    Tracer.For(this).Error($"Timestamp not increasing - data point ignored (timestamp = {currentTimestamp})");
		    return;
	    }

	    // This is null on the first reading, which counts as no gap, so the first reading always
	    // passes.
	    double? timestampDelta = currentTimestamp - _lastTimestamp;
	    // If readings are more than 0.02s apart, the reading is dropped. Its timestamp is still
	    // recorded, so the next reading is measured from this one. At exactly 50 Hz the gap is
	    // 0.02s and passes: the gap is rounded to whole microseconds first, since the difference
	    // of two timestamps in seconds can come out a little above 0.02.
	    if(Math.Round(timestampDelta ?? 0, 6) > _maximumEventTimeDelta.TotalSeconds)
	    {
		    Tracer.For(this).Error($"Error: accelerometer too slow, delta was {timestampDelta}s {currentTimestamp} {_lastTimestamp}");
		    _lastTimestamp = currentTimestamp;
		    return;
	    }

	    _lastTimestamp ??= currentTimestamp;
	    ReadingChangedCore(vector);
	    _lastTimestamp = currentTimestamp;
    }

    private void ReadingChangedCore(AccelerationVector vector)
    {
	    // The calibration detector is fed only while it holds nothing. The first reading that gets
	    // here therefore becomes the baseline for every later impact check and never reaches the
	    // state machine.
	    if (_initialCalibrationDetector.Detected == null)
	    {
		    _initialCalibrationDetector.ReadingChanged(vector);
		    return;
	    }

	    switch (_state)
	    {
			// The reading that triggers setup is the first one the new free-fall detector sees.
			case FallDetectorState.SetupForFreeFall:
				_freeFallDetector = new FreeFallSimpleDetector(_freeFallMaximumThreshold, _freeFallMinimumDuration);
				_impactSimpleDetector = null;
				_fallDetectedEvent = null;
				_newestFreeFallEvent = null;

				_freeFallDetector.ReadingChanged(vector);
				_state = FallDetectorState.DetectingFreeFall;
				break;

			case FallDetectorState.DetectingFreeFall:
				_freeFallDetector.ReadingChanged(vector);
				if (_freeFallDetector.Detected != null)
				{
				    _newestFreeFallEvent = _freeFallDetector.Detected;
				    _freeFallDetector = null;

				    // The impact detector is created after this reading, so it only sees readings
				    // from the next one on.
				    _impactSimpleDetector = new ImpactSimpleDetector(_initialCalibrationDetector.Detected, _freeFallImpactMinimumThreshold);
				    _state = FallDetectorState.DetectingImpact;
				}
				break;

			case FallDetectorState.DetectingImpact:
				_impactSimpleDetector.ReadingChanged(vector);
				if (_impactSimpleDetector.Detected == null)
				{
				    // With no impact yet, the search gives up once a reading arrives more than the
				    // maximum delay after the end of the free fall. With Defaults, a free fall
				    // ending at t=3.00 keeps the window open until readings pass t=3.20.
				    double offset = vector.Timestamp - _newestFreeFallEvent.Timestamp;
				    if (offset > _freeFallImpactMaximumDelay)
				    {
				        _state = FallDetectorState.SetupForFreeFall;
				    }
				}
				else
				{
				    // An impact that comes too late restarts the search instead of counting as a
				    // fall.
				    double offset = _impactSimpleDetector.Detected.Timestamp - _newestFreeFallEvent.Timestamp;
				    _state = offset > _freeFallImpactMaximumDelay ? FallDetectorState.SetupForFreeFall : FallDetectorState.FallDetected;
				}
				break;

			case FallDetectorState.FallDetected:
				// This branch runs on the reading after the one that completed the impact, and
				// that later reading is the one published and timestamped as the fall.
				_fallDetected.OnNext(vector);
				_freeFallDetector = null;
				_impactSimpleDetector = null;
				_state = FallDetectorState.DelayAfterFallDetected;
				_fallDetectedEvent = vector;
				break;

			case FallDetectorState.DelayAfterFallDetected:
				// Measured from the published reading. A fall published at t=10.00 holds this
				// state until a reading after t=11.00, and setup then runs on the reading that
				// follows.
				double delta = vector.Timestamp - _fallDetectedEvent.Timestamp;
				if (delta > FallDetectedDelay)
				{
				    _state = FallDetectorState.SetupForFreeFall;
				}
				break;

			default:
				break;
	    }
    }
}
