/*
 * Identifiers for the privileged and internal Alertus namespaces. They are typed as XStringId, not
 * XNamespace as in the other integrations.
 */
namespace SolteLio.SafeZone.Integrations.Alertus.Protocol
{
	using Messaging;

	public static class XSafeZoneAlertusNames
	{
		public static readonly XStringId PrivilegedNamespace = "urn:soltelio:x:alertus:privileged";
		public static readonly XStringId InternalNamespace = "urn:soltelio:x:alertus:internal";
	}
}
