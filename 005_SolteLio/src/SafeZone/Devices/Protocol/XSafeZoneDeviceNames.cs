/*
 * Holds the XML namespace that qualifies device element names such as device.
 */
namespace SolteLio.SafeZone.Devices.Protocol
{
	using System.Xml.Linq;

	public static class XSafeZoneDeviceNames
	{
		public static readonly XNamespace Namespace = "urn:soltelio:x:safezone:devices";
	}
}
