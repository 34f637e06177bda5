/*
 * Declares the privileged and internal XML namespaces for the AzurSoft SIA integration.
 */
namespace SolteLio.SafeZone.Integrations.AzurSoftSia.Protocol
{
	using System.Xml.Linq;

	public static class XSafeZoneAzurSoftSiaNames
	{
		public static readonly XNamespace PrivilegedNamespace = "urn:soltelio:x:azursoft-sia:privileged";
		public static readonly XNamespace InternalNamespace = "urn:soltelio:x:azursoft-sia:internal";
	}
}
