/*
 * Wraps a push notification element. Scalar settings such as action, check-in flag, level, sound
 * and expiry are read and written by name. Application ids, bodies, titles, urls, tags and an
 * optional geographic polygon are child fragments. Expiry is one stored text value, which ExpireAt
 * reads as a timestamp and ExpireIn reads as a whole number of seconds. ArgumentValidate checks
 * only the polygon.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Xml.Linq;
using SolteLio.Annotations;
using SolteLio.Messaging;
using SolteLio.Messaging.Modules.Geography.Protocol;
using SolteLio.Messaging.Modules.Tags.Protocol;

namespace SolteLio.SafeZone.Notifications.Protocol
{
    /// <summary>
    /// Push notification.
    /// </summary>
    [SuppressMessage("Design", "CA1052", Justification = "Staged for use in PBC1.1")]
    [SuppressMessage("Style", "IDE0060:Remove unused parameter", Justification = "Not used within class itself")]
    public class XSafeZoneNotificationPush : XFragment<XSafeZoneNotificationPush>
    {
        public static explicit operator XSafeZoneNotificationPush(XElement value)
        {
            return Cast(value);
        }

        public string Action
        {
            get => Get<string>(ActionName);
            set => Set(ActionName, value);
        }
        public IEnumerable<XServerId> ApplicationIds
        {
            get => GetAll<XServerId>(ApplicationIdsName);
            set => Set(ApplicationIdsName, value);
        }
        public IEnumerable<XSafeZoneNotificationBody> Bodies
        {
            get => GetAll<XSafeZoneNotificationBody>();
            set => Set(value);
        }
        public bool? CheckIn
        {
            get => Get<bool?>(CheckInName);
            set => Set(CheckInName, value);
        }
        /// <summary>
        /// Gives null when the stored expiry text is absent or does not parse as a DateTimeOffset.
        /// </summary>
        public DateTimeOffset? ExpireAt
        {
            get => DateTimeOffset.TryParse(Expiry, out var expireAt)
                ? expireAt
                : (DateTimeOffset?) null;
            set => Set(ExpiryName, value);
        }
        public TimeSpan? ExpireIn
        {
            // Reads the same expiry text as a whole number of seconds, so "900" becomes 15
            // minutes. A timestamp string fails int.TryParse and yields null.
            get => int.TryParse(Expiry, out var seconds)
                ? TimeSpan.FromSeconds(seconds)
                : (TimeSpan?) null;
            // Writes the expiry attribute directly, casting TotalSeconds to int so fractions are
            // dropped: 90.7 seconds is stored as 90. A null value removes the attribute.
            set => Element.SetAttributeValue(ExpiryName, (int?)value?.TotalSeconds);
        }
        public string Expiry
        {
            get => Get<string>(ExpiryName);
            set => Set(ExpiryName, value);
        }
        public int? Level
        {
            get => Get<int?>(LevelName);
            set => Set(LevelName, value);
        }
        public XGeoPolygon Polygon
        {
            get => Get<XGeoPolygon>();
            set => Set(value);
        }
        public string Sound
        {
            get => Get<string>(SoundName);
            set => Set(SoundName, value);
        }
        public XTags Tags
        {
            get => Get<XTags>();
            set => Set(value);
        }
        /// <summary>
        /// Falls back to XTags.Empty when no tags child is present, so callers need no null check.
        /// </summary>
        public XTags TagsOrEmpty => Tags ?? XTags.Empty;
        public IEnumerable<XSafeZoneNotificationTitle> Titles
        {
            get => GetAll<XSafeZoneNotificationTitle>();
            set => Set(value);
        }
        public IEnumerable<XSafeZoneNotificationUrl> Urls
        {
            get => GetAll<XSafeZoneNotificationUrl>();
            set => Set(value);
        }

        /// <summary>
        /// Skips validation when no polygon is present. Otherwise it passes the context and the
        /// property name to Argument.IsValid together with the polygon.
        /// </summary>
        public override void ArgumentValidate(string context)
        {
            if (Polygon != null)
            {
                Argument.IsValid(context, nameof(Polygon), Polygon);
            }
        }

        private static readonly XName ActionName = "action";
        /// <summary>
        /// Unlike the plain names here, this one is in the notifications namespace and is read as a
        /// sequence through GetAll.
        /// </summary>
        private static readonly XName ApplicationIdsName = XSafeZoneNotificationNames.Namespace.GetName("application");
        private static readonly XName CheckInName = "checkin";
        /// <summary>
        /// Lists the child element names in sequence. UsedImplicitly marks it as used even though
        /// nothing in this class reads it.
        /// </summary>
        [UsedImplicitly]
        private static readonly XName[] ElementOrder = {
            ApplicationIdsName,
            XSafeZoneNotificationBody.XName,
            XSafeZoneNotificationTitle.XName,
            XSafeZoneNotificationUrl.XName,
            XTags.XName,
            XGeoPolygon.XName
        };
        private static readonly XName ExpiryName = "expiry";
        private static readonly XName LevelName = "level";
        private static readonly XName SoundName = "sound";
        public static readonly XName XName = XSafeZoneNotificationNames.Namespace.GetName("push");
    }
}
