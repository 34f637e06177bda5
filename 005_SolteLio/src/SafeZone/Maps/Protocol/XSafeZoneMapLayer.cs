/*
 * Typed fragment for a single layer element in the SafeZone map namespace. It declares key names
 * for safezone, id, name and geo-json-id.
 */
using SolteLio.Messaging;
using System.Xml.Linq;

namespace SolteLio.SafeZone.Maps.Protocol
{
    public class XSafeZoneMapLayer : XFragment<XSafeZoneMapLayer>
    {
        public static explicit operator XSafeZoneMapLayer(XElement element) => Cast(element);

        public XSafeZoneMapLayer()
        {
        }

        private static readonly XName SafeZoneIdName = "safezone";
        private static readonly XName IdName = "id";
        private static readonly XName NameName = "name";
        private static readonly XName GeoJsonIdName = "geo-json-id";

        public static readonly XName XName = XSafeZoneMapNames.Namespace.GetName("layer");

        /// <summary>
        /// Read-only here: the SafeZone id is read from the safezone key through the base Get and
        /// cannot be assigned via this type.
        /// </summary>
        public XServerId SafeZoneId => Get<XServerId>(SafeZoneIdName);
    }
}
