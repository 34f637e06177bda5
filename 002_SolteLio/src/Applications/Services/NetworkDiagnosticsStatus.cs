/*
 * Network diagnostic outcomes; zero-valued Connected is what unset fields hold.
 */
namespace SolteLio.Applications.Services
{
	public enum NetworkDiagnosticsStatus
	{
		Connected = 0,
		Disconnected = 1,
		InvalidCredentials = 2,
	}
}
