/*
 * Declares the privileged and internal XML namespaces for the AzurSoft PFIG integration.
 */
namespace SolteLio.SafeZone.Integrations.AzurSoftPfig.Protocol
{
	using System.Xml.Linq;

	public static class XSafeZoneAzurSoftPfigNames
	{
		public static readonly XNamespace PrivilegedNamespace = "urn:soltelio:x:azursoft-pfig:privileged";
		public static readonly XNamespace InternalNamespace = "urn:soltelio:x:azursoft-pfig:internal";
	}
}
