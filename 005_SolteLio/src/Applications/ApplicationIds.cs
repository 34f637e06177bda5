using SolteLio.Messaging;

namespace SolteLio.Applications
{
	/// <summary>
	/// The server ids that name each application of the family, as accounts and sign-ins carry
	/// them.
	/// </summary>
	public static class ApplicationIds
	{
		public static readonly XServerId CommandId = (XServerId)"com.soltelio.command";
		public static readonly XServerId OmniGuardId = (XServerId)"com.soltelio.omniguard";
		public static readonly XServerId SafeTransId = (XServerId)"com.soltelio.safetrans";
		public static readonly XServerId SafeZoneAppId = (XServerId)"com.soltelio.safezoneapp";
	}
}
