/*
 * Holds the shared XML namespace for operator protocol elements.
 */
using System.Xml.Linq;

namespace SolteLio.SafeZone.Operator.Protocol;

public static class XSafeZoneOperatorNames
{
	public static readonly XNamespace Namespace = "urn:soltelio:x:safezone:operator";
}
