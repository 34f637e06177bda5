/*
 * Location profile levels; zero-valued Default is what an unset field holds.
 */
namespace SolteLio.Applications.Services
{
	public enum LocationProfile
	{
		Default = 0,
		Low = 1,
		High = 2,
		Realtime = 3,
	}
}
