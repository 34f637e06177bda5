/*
 * Detected motion activity kinds; zero-valued Unknown is the default.
 */
namespace SolteLio.Applications.Services
{
	public enum MotionActivity
	{
		Unknown = 0,
		Stationary = 1,
		Walking = 2,
		Running = 3,
		Cycling = 4,
		Automotive = 5,
	}
}
