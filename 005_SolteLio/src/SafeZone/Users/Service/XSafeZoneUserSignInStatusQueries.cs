/*
 * Adds extension shortcuts on ISafeZoneUserClient that build a sign-in status request with
 * XSafeZoneUserSignInStatus.Build.Get. Each one passes that request, with the caller's async
 * options, to the client's own GetSignInStatusAsync.
 */
using System.Threading.Tasks;
using SolteLio.Diagnostics;
using SolteLio.Messaging;
using SolteLio.Threading.Tasks;
using SolteLio.SafeZone.Users.Protocol;

namespace SolteLio.SafeZone.Users.Service
{
    public static class XSafeZoneUserSignInStatusQueries
    {
        /// <summary>
        /// Builds the request with no safe zone (Build.Get(null)), so it names none.
        /// </summary>
        [Trace]
        public static Task<XSafeZoneUserSignInStatus> GetSignInStatusAsync(
            [NotNull] this ISafeZoneUserClient client,
            AsyncOptions asyncOptions)
        {
            return client.GetSignInStatusAsync(
                XSafeZoneUserSignInStatus.Build.Get(null),
                asyncOptions);
        }

        /// <summary>
        /// Scopes the query to the given safe zone and returns the client's task directly without
        /// awaiting it.
        /// </summary>
        [Trace]
        public static Task<XSafeZoneUserSignInStatus> GetSignInStatusAsync(
            [NotNull] this ISafeZoneUserClient client,
            [NotNull] XServerId safeZoneId, AsyncOptions asyncOptions)
        {
            return client.GetSignInStatusAsync(
                XSafeZoneUserSignInStatus.Build.Get(safeZoneId),
                asyncOptions);
        }
    }
}
