/*
 * Provides convenience overloads on ISafeZoneUserClient that turn plain identifiers into request
 * messages and forward them to the client's core PurgeAsync or GetUserAsync call. Each overload
 * builds its request through a static Build factory on XSafeZoneUserPurge or XSafeZoneUser, then
 * returns the client's task unchanged. These methods share no state and need no call order.
 */
using System.Threading.Tasks;
using SolteLio.Messaging;
using SolteLio.Messaging.Modules.Tasks.Protocol;
using SolteLio.Net;
using SolteLio.SafeZone.Users.Protocol;
using SolteLio.Threading.Tasks;
using PostSharp.Patterns.Contracts;

namespace SolteLio.SafeZone.Users.Service
{
    public static partial class ISafeZoneUserClientExtensions
    {
        #region PurgeAsync(...)

        /// <summary>
        /// Passes null for both optional builder arguments, leaving the force choice and the fourth
        /// argument unset in the request.
        /// </summary>
        public static Task PurgeAsync([NotNull] this ISafeZoneUserClient client, [NotNull] XServerId safeZoneId, [NotNull] XAccountId userId, [NotNull] AsyncOptions<XTaskProgress> asyncOptions)
        {
            return client.PurgeAsync(XSafeZoneUserPurge.Build.Purge(safeZoneId, userId, null, null), asyncOptions);
        }

        /// <summary>
        /// Same purge request as the overload above, except that force is sent as an explicit true
        /// or false; the fourth builder argument stays null.
        /// </summary>
        public static Task PurgeAsync([NotNull] this ISafeZoneUserClient client, [NotNull] XServerId safeZoneId, [NotNull] XAccountId userId, bool force, [NotNull] AsyncOptions<XTaskProgress> asyncOptions)
        {
            return client.PurgeAsync(XSafeZoneUserPurge.Build.Purge(safeZoneId, userId, force, null), asyncOptions);
        }

        #endregion

        #region GetCurrentUserAsync(...)

        /// <summary>
        /// Builds a current-user request with no safe zone id, which differs from the overload
        /// below that names one.
        /// </summary>
        public static Task<XSafeZoneUser> GetCurrentUserAsync([NotNull] this ISafeZoneUserClient client, [NotNull] AsyncOptions asyncOptions)
        {
            return client.GetUserAsync(XSafeZoneUser.Build.GetCurrent(), asyncOptions);
        }

        public static Task<XSafeZoneUser> GetCurrentUserAsync([NotNull] this ISafeZoneUserClient client, [NotNull] XServerId safeZoneId, [NotNull] AsyncOptions asyncOptions)
        {
            return client.GetUserAsync(XSafeZoneUser.Build.GetCurrent(safeZoneId), asyncOptions);
        }

        #endregion

        #region GetUserAsync(...)

        public static Task<XSafeZoneUser> GetUserAsync([NotNull] this ISafeZoneUserClient client, [NotNull] XServerId safeZoneId, [NotNull] XAccountId userId, [NotNull] AsyncOptions asyncOptions)
        {
            return client.GetUserAsync(XSafeZoneUser.Build.Get(safeZoneId, userId), asyncOptions);
        }

        public static Task<XSafeZoneUser> GetUserAsync([NotNull] this ISafeZoneUserClient client, [NotNull] XServerId safeZoneId, [NotEmpty] string alias, [NotNull] AsyncOptions asyncOptions)
        {
            return client.GetUserAsync(XSafeZoneUser.Build.Get(safeZoneId, alias), asyncOptions);
        }

        /// <summary>
        /// Hands the builder the address's Unicode form rather than the EmailAddress object itself.
        /// </summary>
        public static Task<XSafeZoneUser> GetUserAsync([NotNull] this ISafeZoneUserClient client, [NotNull] XServerId safeZoneId, [NotNull] EmailAddress emailAddress, [NotNull] AsyncOptions asyncOptions)
        {
            return client.GetUserAsync(XSafeZoneUser.Build.Get(safeZoneId, emailAddress.Unicode), asyncOptions);
        }

        #endregion
    }
}
