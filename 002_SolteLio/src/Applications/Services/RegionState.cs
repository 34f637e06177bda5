/*
 * Inside or outside state for a region; zero-valued Unknown is the default.
 */
namespace SolteLio.Applications.Services
{
	public enum RegionState
	{
		Unknown = 0,
		Inside = 1,
		Outside = 2,
	}
}
