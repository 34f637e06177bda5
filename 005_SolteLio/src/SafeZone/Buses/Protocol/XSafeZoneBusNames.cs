/*
 * Holds the XML namespace for safe-zone bus protocol elements.
 */
using System.Xml.Linq;

namespace SolteLio.SafeZone.Buses.Protocol;

public static class XSafeZoneBusNames
{
	public static readonly XNamespace Namespace = "urn:soltelio:x:safezone:buses";
}
