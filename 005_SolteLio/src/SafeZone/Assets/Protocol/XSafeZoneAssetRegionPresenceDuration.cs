/*
 * Wraps the XML element that holds how long an asset has been present in one region of a safe
 * zone. Validation requires the region and safe zone ids, while the duration is optional.
 */
using SolteLio.Messaging;
using System;
using System.Xml.Linq;

namespace SolteLio.SafeZone.Assets.Protocol
{
    public class XSafeZoneAssetRegionPresenceDuration : XFragment<XSafeZoneAssetRegionPresenceDuration>
    {
        /// <summary>
        /// Nullable, so a missing duration reads as null rather than as TimeSpan.Zero.
        /// </summary>
        public TimeSpan? Duration { get { return Get<TimeSpan?>(DurationName); } set { Set(DurationName, value); } }

        public XStringId RegionId { get { return Get<XStringId>(RegionIdName); } set { Set(RegionIdName, value); } }
        public XServerId SafeZoneId { get { return Get<XServerId>(SafeZoneIdName); } set { Set(SafeZoneIdName, value); } }

        public static explicit operator XSafeZoneAssetRegionPresenceDuration(XElement value)
        {
            return Cast(value);
        }

        /// <summary>
        /// Duration is not checked, so an entry with only its two ids passes.
        /// </summary>
        public override void ArgumentValidate(string context)
        {
            Argument.IsNotNull(nameof(RegionId), RegionId);
            Argument.IsNotNull(nameof(SafeZoneId), SafeZoneId);
        }

        /// <summary>
        /// Children of the plural asset-durations element use this name.
        /// </summary>
        public static readonly XName XName = XSafeZoneAssetNames.Namespace.GetName("asset-duration");

        private static readonly XName DurationName = "duration";
        private static readonly XName RegionIdName = "region";
        private static readonly XName SafeZoneIdName = "safezone";
    }
}
