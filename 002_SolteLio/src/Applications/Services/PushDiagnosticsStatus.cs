namespace SolteLio.Applications.Services
{
	/// <summary>
	/// Push diagnostic outcomes; zero-valued Unknown is what unset fields hold.
	/// </summary>
	public enum PushDiagnosticsStatus
	{
		Unknown = 0,
		Disabled = 1,
		NotRegistered = 2,
		NoNetwork = 3,
		Checking = 4,
		NotReceived = 5,
		Received = 6,
	}
}
