using SolteLio.Messaging;
using SolteLio.SafeZone.Users.Protocol;
using SolteLio.Threading.Tasks;
using System.Collections.Generic;
using System.Reactive.Linq;
using System.Threading.Tasks;

namespace SolteLio.SafeZone.Users.Service
{
    /// <summary>
    /// Methods for using <see cref="ISafeZoneUserClient"/> classes
    /// </summary>
    public static partial class ISafeZoneUserClientExtensions
    {
        #region Group Methods

        /// <summary>
        /// Removes user group
        /// </summary>
        /// <param name="safeZoneId">Safezone instance id</param>
        /// <param name="groupId">User group id</param>
        public static Task GroupRemoveAsync([NotNull] this ISafeZoneUserClient client, [NotNull] XServerId safeZoneId, [NotNull] XStringId groupId, AsyncOptions asyncOptions = null)
            => client.GroupRemoveAsync(XSafeZoneUserGroupRemove.Build.Remove(safeZoneId, null, groupId), asyncOptions);

        /// <summary>
        /// Removes user group
        /// </summary>
        /// <param name="safeZoneId">SafeZone instance server's id</param>
        /// <param name="userId">User id</param>
        /// <param name="groupId">User group id</param>
        public static Task GroupRemoveAsync([NotNull] this ISafeZoneUserClient client, [NotNull] XServerId safeZoneId, [NotNull] XAccountId userId, [NotNull] XStringId groupId, AsyncOptions asyncOptions = null)
            => client.GroupRemoveAsync(XSafeZoneUserGroupRemove.Build.Remove(safeZoneId, userId, groupId), asyncOptions);

        /// <summary>
        /// Gets all user groups
        /// </summary>
        /// <param name="safeZoneId">SafeZone instance server's id</param>
        public static Task<XSafeZoneUserGroups> GetGroupsAsync([NotNull] this ISafeZoneUserClient client, [NotNull] XServerId safeZoneId, AsyncOptions asyncOptions = null)
            => client.GetGroupsAsync(XSafeZoneUserGroups.Build.Get(safeZoneId), asyncOptions);

        /// <summary>
        /// Gets all user groups
        /// </summary>
        /// <param name="safeZoneId">SafeZone instance server's id</param>
        /// <param name="groupIds">user groups id collections</param>
        public static Task<XSafeZoneUserGroups> GetGroupsAsync([NotNull] this ISafeZoneUserClient client, [NotNull] XServerId safeZoneId, [NotEmpty] IEnumerable<XStringId> groupIds, AsyncOptions asyncOptions = null)
            => client.GetGroupsAsync(XSafeZoneUserGroups.Build.Get(safeZoneId, groupIds), asyncOptions);

        /// <summary>
        /// Gets all user groups
        /// </summary>
        /// <param name="safeZoneId">SafeZone instance server's id</param>
        /// <param name="groupIds">user groups id collections</param>
        /// <param name="ignoreForbidden">If true, return all groups that are in the db, regardless of whether the caller has permission to see them; or a subset based on what groups the third party source filtered on</param>
        public static Task<XSafeZoneUserGroups> GetGroupsAsync([NotNull] this ISafeZoneUserClient client, [NotNull] XServerId safeZoneId, [NotEmpty] IEnumerable<XStringId> groupIds, bool? ignoreForbidden, AsyncOptions asyncOptions = null)
            => client.GetGroupsAsync(XSafeZoneUserGroups.Build.Get(safeZoneId, groupIds, ignoreForbidden), asyncOptions);

        /// <summary>
        /// Gets all user groups for current logged user
        /// </summary>
        public static Task<XSafeZoneUserGroups> GetRegisteredGroupsAsync([NotNull] this ISafeZoneUserClient client, AsyncOptions asyncOptions = null)
            => client.GetGroupsAsync(XSafeZoneUserGroups.Build.GetRegistered(), asyncOptions);

        #endregion

        /// <summary>
        /// Gets a safezone user's Id
        /// </summary>
        /// <param name="client">Safezone user client</param>
        /// <param name="asyncOptions">Async options. Will use default if null</param>
        public static Task<XAccountId> GetIdAsync([NotNull] this ISafeZoneUserClient client, AsyncOptions asyncOptions = null)
            => client.GetIdAsync(XSafeZoneUserId.Build.Get(), asyncOptions).ToResult(x => x.Id);
    }
}
