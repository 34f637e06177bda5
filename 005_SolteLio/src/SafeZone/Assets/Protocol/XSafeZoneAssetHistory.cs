/*
 * Wraps the XML element for an asset history reply in the safe-zone assets namespace. It exposes
 * the asset entries, a result-set block and tags as child fragments, and the safe zone id and time
 * window under plain names. A history with no end time counts as a snapshot. Validation requires
 * the safe zone id and the start time.
 */
using SolteLio.Annotations;
using SolteLio.Messaging;
using SolteLio.Messaging.Modules.ResultSetManagement.Protocol;
using SolteLio.Messaging.Modules.Tags.Protocol;
using System;
using System.Collections.Generic;
using System.Xml.Linq;

namespace SolteLio.SafeZone.Assets.Protocol
{
    public class XSafeZoneAssetHistory : XFragment<XSafeZoneAssetHistory>
    {
        public IEnumerable<XSafeZoneAsset> Assets { get { return GetAll<XSafeZoneAsset>(); } set { Set(value); } }

        public DateTimeOffset? EndTimestamp { get { return Get<DateTimeOffset?>(EndTimestampName); } set { Set(EndTimestampName, value); } }

        /// <summary>
        /// Derived from EndTimestamp only: if no end is set, for example just a start time, this is
        /// true.
        /// </summary>
        public bool IsSnapshot { get { return !EndTimestamp.HasValue; } }

        public XRsmSet RsmSet { get { return Get<XRsmSet>(); } set { Set(value); } }

        public XServerId SafeZoneId { get { return Get<XServerId>(SafeZoneIdName); } set { Set(SafeZoneIdName, value); } }

        public DateTimeOffset? StartTimestamp { get { return Get<DateTimeOffset?>(StartTimestampName); } set { Set(StartTimestampName, value); } }

        public XTags Tags { get { return Get<XTags>(); } set { Set(value); } }

        public static explicit operator XSafeZoneAssetHistory(XElement value)
        {
            return Cast(value);
        }

        /// <summary>
        /// The context argument is ignored, so the same two checks apply in every context.
        /// EndTimestamp may stay null.
        /// </summary>
        public override void ArgumentValidate(string context)
        {
            Argument.IsNotNull(nameof(SafeZoneId), SafeZoneId);
            Argument.IsNotNull(nameof(StartTimestamp), StartTimestamp);
        }

        /// <summary>
        /// Marked UsedImplicitly because nothing in this class reads it. It lists the child element
        /// names in the order asset, result set, tags.
        /// </summary>
        [UsedImplicitly]
        private static readonly XName[] ElementOrder =
            new[]
            {
                XSafeZoneAsset.XName,
                XRsmSet.XName,
                XTags.XName
            };

        public static readonly XName XName = XSafeZoneAssetNames.Namespace.GetName("history");

        /// <summary>
        /// These names come from plain strings, so they have no namespace, unlike the element's own
        /// XName.
        /// </summary>
        private static readonly XName EndTimestampName = "end";
        private static readonly XName SafeZoneIdName = "safezone";
        private static readonly XName StartTimestampName = "start";
    }
}
