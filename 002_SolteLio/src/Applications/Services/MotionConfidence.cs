/*
 * Confidence levels for motion readings; zero-valued Unspecified is the default.
 */
namespace SolteLio.Applications.Services
{
	public enum MotionConfidence
	{
		Unspecified = 0,
		Low = 1,
		Medium = 2,
		High = 3,
	}
}
