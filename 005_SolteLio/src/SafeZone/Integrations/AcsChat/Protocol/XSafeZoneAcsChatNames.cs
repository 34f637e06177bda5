/*
 * Declares the XML namespace of the AcsChat integration.
 */
namespace SolteLio.SafeZone.Integrations.AcsChat.Protocol
{
	using System.Xml.Linq;

	public static class XSafeZoneAcsChatNames
	{
		public static readonly XNamespace Namespace = "urn:soltelio:x:safezone:acschat";
	}
}
