/*
 * Typed fragment for a single image element in the SafeZone map namespace. It declares key names
 * for safezone, id, name and hash, and is created empty or cast from an XElement.
 */
using SolteLio.Messaging;
using System.Xml.Linq;

namespace SolteLio.SafeZone.Maps.Protocol
{
    public class XSafeZoneMapImage : XFragment<XSafeZoneMapImage>
    {
        public static explicit operator XSafeZoneMapImage(XElement element) => Cast(element);

        public XSafeZoneMapImage()
        {
        }

        private static readonly XName SafeZoneIdName = "safezone";
        private static readonly XName IdName = "id";
        private static readonly XName NameName = "name";
        private static readonly XName FileHashName = "hash";

        public static readonly XName XName = XSafeZoneMapNames.Namespace.GetName("image");
    }
}
