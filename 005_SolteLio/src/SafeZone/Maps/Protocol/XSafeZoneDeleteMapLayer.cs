/*
 * Typed fragment for a delete-layer element in the SafeZone map namespace. It carries the target
 * SafeZone server id under the safezone key and the layer id under the id key.
 */
using SolteLio.Messaging;
using System.Xml.Linq;

namespace SolteLio.SafeZone.Maps.Protocol
{
    public class XSafeZoneDeleteMapLayer : XFragment<XSafeZoneDeleteMapLayer>
    {
        public static explicit operator XSafeZoneDeleteMapLayer(XElement element) => Cast(element);

        public XSafeZoneDeleteMapLayer()
        {
        }

        private static readonly XName IdName = "id";

        private static readonly XName SafeZoneIdName = "safezone";

        public XServerId SafeZoneId
        {
            get => Get<XServerId>(SafeZoneIdName);
            set => Set(SafeZoneIdName, value);
        }

        public static readonly XName XName = XSafeZoneMapNames.Namespace.GetName("delete-layer");
        /// <summary>
        /// The layer id can only be set here and is stored under the id key; this type offers no
        /// getter for it.
        /// </summary>
        public XStringId Id { set => Set(IdName, value); }
    }
}
