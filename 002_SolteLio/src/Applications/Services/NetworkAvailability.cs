/*
 * Network reachability states, including Checking; zero-valued Unavailable is the default.
 */
namespace SolteLio.Applications.Services
{
	public enum NetworkAvailability
	{
		Unavailable = 0,
		Checking = 1,
		Available = 2,
	}
}
