/*
 * Defines the typed XML fragment whose element is named delete-image in the SafeZone map
 * namespace. It can be created empty or obtained from an existing XElement by explicit cast.
 */
using SolteLio.Messaging;
using System.Xml.Linq;

namespace SolteLio.SafeZone.Maps.Protocol
{
    public class XSafeZoneDeleteMapImage : XFragment<XSafeZoneDeleteMapImage>
    {
        public static explicit operator XSafeZoneDeleteMapImage(XElement element) => Cast(element);

        public XSafeZoneDeleteMapImage()
        {
        }

        private static readonly XName IdName = "id";
        private static readonly XName SafeZoneIdName = "safezone";

        public static readonly XName XName = XSafeZoneMapNames.Namespace.GetName("delete-image");
    }
}
