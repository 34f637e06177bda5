/*
 * Wraps the XML element that reports an asset's location in a safe zone. It exposes the account
 * id, safe zone id, status, timestamp and a nested geo-location fragment. Validation checks only
 * the location, and only in the "Request" context.
 */
using SolteLio.Annotations;
using SolteLio.Messaging;
using SolteLio.Messaging.Modules.UserLocation.Protocol;
using System.Xml.Linq;

namespace SolteLio.SafeZone.Assets.Protocol
{
    public class XSafeZoneAssetLocation : XFragment<XSafeZoneAssetLocation>
    {
        public XAccountId Id { get { return Get<XAccountId>(IdName); } set { Set(IdName, value); } }

        public XGeoLocation Location { get { return Get<XGeoLocation>(); } set { Set(value); } }

        public XServerId SafeZoneId { get { return Get<XServerId>(SafeZoneIdName); } set { Set(SafeZoneIdName, value); } }

        public string Status { get { return Get<string>(StatusName); } set { Set(StatusName, value); } }

        public System.DateTimeOffset? Timestamp { get { return Get<System.DateTimeOffset?>(TimestampName); } set { Set(TimestampName, value); } }

        public static explicit operator XSafeZoneAssetLocation(XElement value)
        {
            return Cast(value);
        }

        public override void ArgumentValidate(string context)
        {
            // For any other context string, including null, validation checks nothing, so a
            // location message can pass without any of its fields set.
            if (context == "Request")
            {
                // Location is checked with IsValid rather than IsNotNull, which hands the nested
                // geo-location to its own validation.
                Argument.IsValid(context, nameof(Location), Location);
            }
        }

        /// <summary>
        /// Only the nested geo-location element is listed, because the other values are read by
        /// plain names.
        /// </summary>
        [UsedImplicitly]
        private static readonly XName[] ElementOrder =
            new[]
            {
                XGeoLocation.XName
            };

        /// <summary>
        /// This name is in the assets namespace, so it does not clash with the namespaced
        /// XGeoLocation child.
        /// </summary>
        public static readonly XName XName = XSafeZoneAssetNames.Namespace.GetName("location");

        private static readonly XName IdName = "id";
        private static readonly XName SafeZoneIdName = "safezone";
        private static readonly XName StatusName = "status";
        private static readonly XName TimestampName = "timestamp";
    }
}
