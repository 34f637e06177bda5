namespace SolteLio.SafeZone.Integrations.Teltavio.Protocol
{
	using System.Xml.Linq;

	/// <summary>
	/// Element and internal feature namespaces for the Teltavio integration.
	/// </summary>
	public static class XSafeZoneTeltavioNames
	{
		public static readonly XNamespace Namespace = "urn:soltelio:x:teltavio";
		public static readonly XNamespace InternalNamespace = "urn:soltelio:x:teltavio:internal";
	}
}
