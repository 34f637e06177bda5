/*
 * Provides shortcuts that build a location profile for a SafeZone and hand it to the client's
 * ActivateAsync, with or without a follow mode duration.
 */
using System;
using System.Threading.Tasks;
using PostSharp.Patterns.Contracts;
using SolteLio.Messaging;
using SolteLio.SafeZone.Locations.Protocol;
using SolteLio.Threading.Tasks;

namespace SolteLio.SafeZone.Locations.Service
{
    /// <summary>
    ///   Extensions methods for <see cref="ISafeZoneLocationProfileClient"/>
    /// </summary>
    public static class ISafeZoneLocationProfileClientExtensions
    {
        /// <summary>
        /// The duration is written into the profile and limits how long location follow mode can
        /// run.
        /// </summary>
        public static Task ActivateAsync(
            [NotNull] this ISafeZoneLocationProfileClient client,
            [NotNull] XServerId safeZoneId,
            TimeSpan duration,
            AsyncOptions asyncOptions)
        {
            return client.ActivateAsync(
                XFragment<XSafeZoneLocationProfile>.Build.Set(safeZoneId, duration), asyncOptions
            );
        }
        
        /// <summary>
        /// The profile carries only the SafeZone id and leaves Duration unset.
        /// </summary>
        public static Task ActivateAsync(
            [NotNull] this ISafeZoneLocationProfileClient client,
            [NotNull] XServerId safeZoneId,
            AsyncOptions asyncOptions)
        {
            return client.ActivateAsync(
                XFragment<XSafeZoneLocationProfile>.Build.Set(safeZoneId), asyncOptions
            );
        }
    }
}
