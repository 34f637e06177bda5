/*
 * Keeps the most recent reading it was given as Detected, which stays null until the first call.
 */
using SolteLio.IncapacityDetection.Accelerometer;
using SolteLio.Threading.Tasks;

namespace SolteLio.IncapacityDetection.SimpleDetector;

[CancelAsync]
public class InitialCalibrationSimpleDetector : IAccelerometerDestination
{
    public void ReadingChanged(AccelerationVector vector) { Detected = vector; }
    public AccelerationVector Detected { get; private set; }
}
