/*
 * Qualified XML name for the out-of-bounds error element in the safe-zone errors namespace.
 */
using System.Xml.Linq;

namespace SolteLio.SafeZone.Core.Protocol.Errors;

public static class XSafeZoneErrorNames
{
    public static readonly XName OutOfBounds = XSafeZoneNames.ErrorsNamespace.GetName("out-of-bounds");
}
