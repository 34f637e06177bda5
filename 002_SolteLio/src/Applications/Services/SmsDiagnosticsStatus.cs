/*
 * SMS readiness states; zero-valued Unsupported is what unset fields hold.
 */
namespace SolteLio.Applications.Services
{
	public enum SmsDiagnosticsStatus
	{
		Unsupported = 0,
		NoNetwork = 1,
		Ready = 2,
	}
}
