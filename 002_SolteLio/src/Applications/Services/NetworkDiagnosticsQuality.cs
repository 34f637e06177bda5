namespace SolteLio.Applications.Services
{
	/// <summary>
	/// Network quality ranks VeryGood to VeryPoor; zero-valued Unavailable is the default.
	/// </summary>
	public enum NetworkDiagnosticsQuality
	{
		Unavailable = 0,
		VeryGood = 1,
		Good = 2,
		Poor = 3,
		VeryPoor = 4,
	}
}
