/*
 * Turns a safe zone alert into one of three output shapes chosen by a format name: 'list', 'map'
 * or 'raw'. CreateFormatter maps the name to one of the three static methods, and callers apply
 * the returned delegate to each alert. The list and map shapes build a new alert that holds only
 * some of the input's members, and both cut a removal alert down further. The raw shape hands back
 * the input as it is.
 */
using System;
using System.Collections.Generic;

using SolteLio.Messaging.Modules.UserLocation.Protocol;

namespace SolteLio.SafeZone.Alerts.Protocol
{
    /// <summary>
    ///     Provides utility functions for safe zone alert formats.
    /// </summary>
    public class XSafeZoneAlertFormats
    {
        /// <summary>
        ///     Alert format used when sending the alert to a list.
        /// </summary>
        public const string List = "list";

        /// <summary>
        ///     Alert format used when sending the alert to a map.
        /// </summary>
        public const string Map = "map";

        /// <summary>
        ///     Alert format used as the canonical format.
        /// </summary>
        public const string Raw = "raw";

        /// <summary>
        /// Lists the three format names in the order List, Map, Raw, and CreateFormatter accepts
        /// each one of them.
        /// </summary>
        public static readonly IEnumerable<string> All = new[] { List, Map, Raw };

        /// <summary>
        ///     Formats a raw alert to the 'list' format.
        /// </summary>
        public static XSafeZoneAlert FormatList(
            [NotNull] XSafeZoneAlert alert)
        {
            // A removal keeps only the five identity members: safe zone, raiser, alert id, version
            // and the removal flag. Every other member of the result stays unset.
            if (alert.IsRemove)
            {
                return new XSafeZoneAlert
                {
                    SafeZoneId = alert.SafeZoneId,
                    RaiserId = alert.RaiserId,
                    Id = alert.Id,
                    Version = alert.Version,
                    IsRemove = alert.IsRemove
                };
            }

            // For other alerts, the nested parts are rebuilt instead of reused. The location keeps
            // only its timestamp, latitude and longitude. The entity, raiser and acknowledger keep
            // only their name fields, plus the alert title for the entity, so their tags are left
            // out. The ?. operator leaves a part null when the input has none. Tags and Trigger
            // are assigned straight from the input.
            return new XSafeZoneAlert
            {
                SafeZoneId = alert.SafeZoneId,
                RaiserId = alert.RaiserId,
                Id = alert.Id,
                Version = alert.Version,
                IsRemove = alert.IsRemove,
                Type = alert.Type,
                State = alert.State,
                Mechanism = alert.Mechanism,
                ServerTimestamp = alert.ServerTimestamp,
                RaisedTimestamp = alert.RaisedTimestamp,
                ServerRaisedTimestamp = alert.ServerRaisedTimestamp,
                ServerAcknowledgedTimestamp = alert.ServerAcknowledgedTimestamp,
                Location = alert.Location?.To(x => new XGeoLocation()
                {
                    Timestamp = x.Timestamp,
                    Latitude = x.Latitude,
                    Longitude = x.Longitude,
                }),
                Entity = alert.Entity?.To(x => new XSafeZoneAlertEntity()
                {
                    Fields =
                    {
                        AlertTitle = x.Fields.AlertTitle,
                        DisplayName = x.Fields.DisplayName,
                        GivenName = x.Fields.GivenName,
                        FamilyName = x.Fields.FamilyName,
                    },
                }),
                Raiser = alert.Raiser?.To(x => new XSafeZoneAlertRaiser()
                {
                    Fields =
                    {
                        DisplayName = x.Fields.DisplayName,
                        GivenName = x.Fields.GivenName,
                        FamilyName = x.Fields.FamilyName,
                    },
                }),
                Acknowledger = alert.Acknowledger?.To(x => new XSafeZoneAlertAcknowledger()
                {
                    Fields =
                    {
                        DisplayName = x.Fields.DisplayName,
                        GivenName = x.Fields.GivenName,
                        FamilyName = x.Fields.FamilyName,
                    },
                }),
                Tags = alert.Tags,
                Trigger = alert.Trigger
            };
        }

        /// <summary>
        ///     Formats a raw alert to the 'map' format.
        /// </summary>
        public static XSafeZoneAlert FormatMap(
            [NotNull] XSafeZoneAlert alert)
        {
            // Unlike the list shape, a map removal also keeps the location and the tags, both
            // assigned from the input as they are.
            if (alert.IsRemove)
            {
                return new XSafeZoneAlert
                {
                    SafeZoneId = alert.SafeZoneId,
                    RaiserId = alert.RaiserId,
                    Id = alert.Id,
                    Version = alert.Version,
                    IsRemove = alert.IsRemove,
                    Location = alert.Location,
                    Tags = alert.Tags,
                };
            }

            // The map shape leaves out the state, all timestamps, the acknowledger, the trigger
            // and the alert's own tags. It keeps the location as given and keeps the tags on the
            // rebuilt entity and raiser, which is the reverse of the list shape.
            return new XSafeZoneAlert
            {
                SafeZoneId = alert.SafeZoneId,
                RaiserId = alert.RaiserId,
                Id = alert.Id,
                Version = alert.Version,
                IsRemove = alert.IsRemove,
                Type = alert.Type,
                Mechanism = alert.Mechanism,
                Location = alert.Location,
                Entity = alert.Entity?.To(x => new XSafeZoneAlertEntity()
                {
                    Fields =
                    {
                        AlertTitle = x.Fields.AlertTitle,
                        DisplayName = x.Fields.DisplayName,
                        GivenName = x.Fields.GivenName,
                        FamilyName = x.Fields.FamilyName,
                    },
                    Tags = x.Tags,
                }),
                Raiser = alert.Raiser?.To(x => new XSafeZoneAlertRaiser()
                {
                    Fields =
                    {
                        DisplayName = x.Fields.DisplayName,
                        GivenName = x.Fields.GivenName,
                        FamilyName = x.Fields.FamilyName,
                    },
                    Tags = x.Tags,
                }),
            };
        }

        /// <summary>
        ///     Formats a raw alert to the 'raw' format.
        /// </summary>
        public static XSafeZoneAlert FormatRaw(
            [NotNull] XSafeZoneAlert alert)
        {
            // Returns the given alert itself and builds no new one.
            return alert;
        }

        /// <summary>
        /// Matches the name by exact, case-sensitive comparison. For example, 'map' gives
        /// FormatMap, while 'Map' or any unknown name throws ArgumentException. A null name matches
        /// no case, so it also reaches the default branch and throws.
        /// </summary>
        public static Func<XSafeZoneAlert, XSafeZoneAlert> CreateFormatter(
            string format)
        {
            switch (format)
            {
                case List:
                    return FormatList;
                case Map:
                    return FormatMap;
                case Raw:
                    return FormatRaw;
                default:
                    throw new ArgumentException($@"Unsupported format '{format}'.");
            }
        }
    }
}
