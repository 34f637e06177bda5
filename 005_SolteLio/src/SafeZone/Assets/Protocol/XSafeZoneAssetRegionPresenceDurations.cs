/*
 * Wraps the XML element that groups per-region presence durations for a safe zone over a time
 * window. The window's start and end and the safe zone id are read by plain names, and each
 * duration entry is a child fragment. Validation checks only the safe zone id.
 */
using SolteLio.Annotations;
using SolteLio.Messaging;
using System;
using System.Collections.Generic;
using System.Xml.Linq;

namespace SolteLio.SafeZone.Assets.Protocol
{
    public class XSafeZoneAssetRegionPresenceDurations : XFragment<XSafeZoneAssetRegionPresenceDurations>
    {
        public IEnumerable<XSafeZoneAssetRegionPresenceDuration> Durations { get { return GetAll<XSafeZoneAssetRegionPresenceDuration>(); } set { Set(value); } }

        /// <summary>
        /// Unlike the history message, End and Start here are not nullable, so they are always
        /// expected to be set.
        /// </summary>
        public DateTimeOffset End { get { return Get<DateTimeOffset>(EndName); } set { Set(EndName, value); } }

        public XServerId SafeZoneId { get { return Get<XServerId>(SafeZoneIdName); } set { Set(SafeZoneIdName, value); } }

        public DateTimeOffset Start { get { return Get<DateTimeOffset>(StartName); } set { Set(StartName, value); } }

        public static explicit operator XSafeZoneAssetRegionPresenceDurations(XElement value)
        {
            return Cast(value);
        }

        /// <summary>
        /// Start and End are not checked here, and neither is their order.
        /// </summary>
        public override void ArgumentValidate(string context)
        {
            Argument.IsNotNull(nameof(SafeZoneId), SafeZoneId);
        }

        /// <summary>
        /// Marked UsedImplicitly because nothing in this class reads it. Its only entry is the
        /// child element name for duration entries.
        /// </summary>
        [UsedImplicitly]
        private static readonly XName[] ElementOrder =
            new[]
            {
                XSafeZoneAssetRegionPresenceDuration.XName
            };

        public static readonly XName XName = XSafeZoneAssetNames.Namespace.GetName("asset-durations");

        private static readonly XName EndName = "end";
        private static readonly XName SafeZoneIdName = "safezone";
        private static readonly XName StartName = "start";
    }
}
