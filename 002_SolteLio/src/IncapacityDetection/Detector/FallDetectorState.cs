namespace SolteLio.IncapacityDetection.Detector
{
	/// <summary>
	/// The states of the fall detector.
	/// </summary>
	internal enum FallDetectorState
	{
		/// <summary>
		/// The detector moves through these stages in order, from free fall to impact to a pause
		/// after a fall.
		/// </summary>
		SetupForFreeFall = 0,
		DetectingFreeFall = 1,
		DetectingImpact = 2,
		FallDetected = 3,
		DelayAfterFallDetected = 4,
	}
}
