/*
 * Adds builder methods to XFragment<XSafeZoneLocationProfile>.Build. Set creates a profile with
 * the SafeZone id and, optionally, a duration. SetRequest wraps that profile's element in a set
 * query. The builder argument only selects these methods and is not otherwise read.
 */
using System;
using System.Xml.Linq;
using SolteLio.Messaging;
using SolteLio.Messaging.Stanzas;
using SolteLio.SafeZone.Locations.Protocol;

namespace SolteLio.SafeZone.Locations.Service
{
    /// <summary>
    ///   Builder methods for <see cref="XSafeZoneLocationProfile"/> and its requests.
    /// </summary>
    public static class XBuilderExtensions
    {
        public static XSafeZoneLocationProfile Set(
            this XBuilder<XSafeZoneLocationProfile> builder,
            XServerId safeZoneId,
            TimeSpan duration)
        {
            return new XSafeZoneLocationProfile
            {
                Duration = duration,
                SafeZoneId = safeZoneId
            };
        }

        /// <summary>
        /// Leaves Duration unassigned, unlike the overload above.
        /// </summary>
        public static XSafeZoneLocationProfile Set(
            this XBuilder<XSafeZoneLocationProfile> builder,
            XServerId safeZoneId)
        {
            return new XSafeZoneLocationProfile
            {
                SafeZoneId = safeZoneId
            };
        }

        /// <summary>
        /// The to and from addresses default to null and are passed through as given.
        /// ChannelClient.ActivateAsync differs here, because it addresses its query to the
        /// profile's SafeZone id.
        /// </summary>
        public static XQuery SetRequest(
            this XBuilder<XSafeZoneLocationProfile> builder,
            XServerId safeZoneId,
            TimeSpan duration,
            XId to = null,
            XId from = null)
        {
            return XFragment<XQuery>.Build.SetRequest(
                (XElement) builder.Set(safeZoneId, duration), to, from
            );
        }

        public static XQuery SetRequest(
            this XBuilder<XSafeZoneLocationProfile> builder,
            XServerId safeZoneId,
            XId to = null,
            XId from = null)
        {
            return XFragment<XQuery>.Build.SetRequest(
                (XElement) builder.Set(safeZoneId), to, from
            );
        }
    }
}
