/*
 * Confirms free fall when consecutive readings stay below a Sum threshold for at least a minimum
 * span of time.
 */
using SolteLio.IncapacityDetection.Accelerometer;
using SolteLio.Threading.Tasks;

namespace SolteLio.IncapacityDetection.SimpleDetector;

[CancelAsync]
public class FreeFallSimpleDetector : IAccelerometerDestination
{
	private readonly double _maximumThreshold;
	private readonly double _minimumDuration;

	private AccelerationVector _initialEvent;
	private AccelerationVector _finalEvent;

	public FreeFallSimpleDetector(double maximumThreshold, double minimumDuration)
	{
	    _maximumThreshold = maximumThreshold;
	    _minimumDuration = minimumDuration;
	}

	public void ReadingChanged(AccelerationVector vector)
	{
	    if (LooksLikeFreeFall(vector))
	    {
	        if (_initialEvent == null)
	        {
	            _initialEvent = vector;
	        }
	        else
	        {
	            _finalEvent = vector;
	        }
	    }
	    else
	    {
	        // Any reading at or above the threshold restarts the run.
	        _initialEvent = null;
	        _finalEvent = null;
	    }
	}

	public AccelerationVector Detected
	{
	    get
	    {
	        if (_initialEvent == null || _finalEvent == null)
	        {
	            return null;
	        }

	        // The span runs from the first to the latest qualifying reading. With 0.1 s, a run
	        // from t=5.00 to t=5.12 gives 0.12 and returns the reading at 5.12. A single
	        // qualifying reading never counts, because _finalEvent stays null.
	        double timespan = _finalEvent.Timestamp - _initialEvent.Timestamp;
	        return timespan < _minimumDuration ? null : _finalEvent;
	    }
	}

	private bool LooksLikeFreeFall(AccelerationVector vector) =>
		vector.Sum < _maximumThreshold;
}
