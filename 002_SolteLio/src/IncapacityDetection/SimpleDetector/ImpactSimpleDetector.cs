/*
 * Flags an impact when a reading's Sum exceeds the calibration reading's Sum by more than a
 * threshold.
 */
using SolteLio.IncapacityDetection.Accelerometer;
using SolteLio.Threading.Tasks;

namespace SolteLio.IncapacityDetection.SimpleDetector;

[CancelAsync]
public class ImpactSimpleDetector : IAccelerometerDestination
{
    private readonly double _minimumThreshold;
    private readonly AccelerationVector _initialCalibration;

    public ImpactSimpleDetector(AccelerationVector initialCalibration, double minimumThreshold)
    {
	    _initialCalibration = initialCalibration;
	    _minimumThreshold = minimumThreshold;
    }

    public void ReadingChanged(AccelerationVector vector)
    {
	    double offset = vector.Sum - _initialCalibration.Sum;
	    // Only the latest reading is reflected: the next reading that stays within the threshold
	    // clears Detected.
	    Detected = (offset > _minimumThreshold) ? vector : null;
    }

    public AccelerationVector Detected { get; private set; }
}
