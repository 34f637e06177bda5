using System.Xml.Linq;
using JetBrains.Annotations;

namespace SolteLio.SafeZone.Locations.Protocol
{
    /// <summary>
    ///   Definition of all XML namespaces and node names used in response to user location
    ///   follow mode.
    /// </summary>
    public static class XSafeZoneLocationNames
    {
        /// <summary>
        /// Every element name for location profiles is built in this namespace, so changing it
        /// changes the wire format.
        /// </summary>
        [NotNull] public static readonly XNamespace Namespace =
            "urn:soltelio:x:safezone:locations";
    }
}
