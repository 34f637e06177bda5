/*
 * Diagnostics service that reports telephony readiness as a TelephonyDiagnosticsStatus value.
 */
using SolteLio.UI;

namespace SolteLio.Applications.Services
{
	public interface ITelephonyDiagnosticsService : IDiagnosticsService
	{
		#region Properties

		TelephonyDiagnosticsStatus Status { get; }

		#endregion
	}
}
