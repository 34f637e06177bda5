using System;
using System.Xml.Linq;
using JetBrains.Annotations;
using SolteLio.Messaging;

namespace SolteLio.SafeZone.Locations.Protocol
{
    /// <summary>
    ///   Defines settings relating to user location. This include response to location follow mode.
    /// </summary>
    public class XSafeZoneLocationProfile : XFragment<XSafeZoneLocationProfile>
    {
        /// <summary>
        /// Child names have no namespace; only the profile element itself is qualified.
        /// </summary>
        private static readonly XName DurationName = "duration";
        private static readonly XName SafeZoneIdName = "safezone";
        public static readonly XName XName = XSafeZoneLocationNames.Namespace.GetName("profile");

        /// <summary>
        /// Lets a received XElement be read as a profile, for example from a server message.
        /// </summary>
        public static explicit operator XSafeZoneLocationProfile(XElement value) =>
            Cast(value);

        /// <summary>
        ///   The duration subscribers can enter location follow mode. This is used as a safety
        ///   measure to avoid frequent location updates in the case where client device is left in
        ///   location follow mode and forget to disable it.
        /// </summary>
        public TimeSpan? Duration
        {
            // Null when the element carries no duration, which means the profile has no time
            // limit.
            get => Get<TimeSpan?>(DurationName);
            set => Set(DurationName, value);
        }

        public XServerId SafeZoneId
        {
            get => Get<XServerId>(SafeZoneIdName);
            set => Set(SafeZoneIdName, value);
        }
    }
}
