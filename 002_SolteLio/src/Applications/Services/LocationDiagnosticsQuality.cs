/*
 * Ranks location quality from VeryGood to VeryPoor; zero-valued Unavailable is the default.
 */
namespace SolteLio.Applications.Services
{
	public enum LocationDiagnosticsQuality
	{
		Unavailable = 0,
		VeryGood = 1,
		Good = 2,
		Poor = 3,
		VeryPoor = 4,
	}
}
