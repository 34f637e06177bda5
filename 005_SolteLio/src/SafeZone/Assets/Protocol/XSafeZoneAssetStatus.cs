/*
 * Wraps the XML element that reports an asset's status in a safe zone, with its account id, safe
 * zone id, status text and timestamp.
 */
using SolteLio.Messaging;
using System.Xml.Linq;

namespace SolteLio.SafeZone.Assets.Protocol
{
    public class XSafeZoneAssetStatus : XFragment<XSafeZoneAssetStatus>
    {
        public XAccountId Id { get { return Get<XAccountId>(IdName); } set { Set(IdName, value); } }
        public XServerId SafeZoneId { get { return Get<XServerId>(SafeZoneIdName); } set { Set(SafeZoneIdName, value); } }
        public string Status { get { return Get<string>(StatusName); } set { Set(StatusName, value); } }
        public System.DateTimeOffset? Timestamp { get { return Get<System.DateTimeOffset?>(TimestampName); } set { Set(TimestampName, value); } }

        public static explicit operator XSafeZoneAssetStatus(XElement value)
        {
            return Cast(value);
        }
        
        /// <summary>
        /// This "status" name is in the assets namespace, while StatusName below has no namespace,
        /// so the two do not collide.
        /// </summary>
        public static readonly XName XName = XSafeZoneAssetNames.Namespace.GetName("status");

        private static readonly XName IdName = "id";
        private static readonly XName SafeZoneIdName = "safezone";
        private static readonly XName StatusName = "status";
        private static readonly XName TimestampName = "timestamp";
    }
}
