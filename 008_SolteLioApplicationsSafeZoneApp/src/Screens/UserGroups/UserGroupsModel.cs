/*
 * Tracks the user's membership in notification groups through the client held in the settings. The
 * two retrieve methods build UserGroup items marked "member" or "nonmember", one for a single zone
 * and one across registered groups. AddAsync and RemoveAsync move one item between those two
 * states. While the client call runs, they set a transitional value ("adding" or "removing"). They
 * then set the final state, or restore the previous one and rethrow if the call fails.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using SolteLio.Diagnostics;
using SolteLio.Messaging;
using SolteLio.SafeZone.Users.Protocol;
using SolteLio.SafeZone.Users.Service;
using SolteLio.Threading.Tasks;
using static Validate;

namespace SolteLio.Applications.SafeZoneApp.Screens.UserGroups
{
    [Trace]
    [CancelAsync]
    public class UserGroupsModel
    {
        public UserGroupsModel([NotNull] UserGroupsModelSettings settings)
        {
            // The client is read from these sealed settings on every call, not cached separately.
            _settings = settings.AsSealed();
        }

        private readonly UserGroupsModelSettings _settings;

        public async Task AddAsync(
            [NotNull] UserGroup group, 
            [CancelAsync] AsyncOptions asyncOptions)
        {
            // Only a "nonmember" group can be added, so a group already in "adding" or "removing"
            // is rejected before any client call.
            Argument.IsEqualTo<string>("group.Membership", group.Membership, "nonmember");
            group.Membership = "adding";
            try
            {
                await _settings.Client.GroupAddAsync(
                    group.SafeZoneId, group.Id, asyncOptions);
                group.Membership = "member";
            }
            catch (Exception)
            {
                // Reverts to the starting state so the item shows no change, then rethrows; this
                // also covers cancellation through asyncOptions.
                group.Membership = "nonmember";
                throw;
            }
        }

        public async Task RemoveAsync(
            [NotNull] UserGroup group,
            [CancelAsync] AsyncOptions asyncOptions)
        {
            Argument.IsEqualTo<string>("group.Membership", group.Membership, "member");
            group.Membership = "removing";
            try
            {
                await _settings.Client.GroupRemoveAsync(
                    group.SafeZoneId, group.Id, asyncOptions);
                group.Membership = "nonmember";
            }
            catch (Exception)
            {
                // Mirrors AddAsync: the group stays "member" when removal fails.
                group.Membership = "member";
                throw;
            }
        }

        public async Task<IEnumerable<UserGroup>> RetrieveNotificationGroupsAsync(
            XServerId safeZoneId,
            [CancelAsync] AsyncOptions asyncOptions)
        {
            var groups =
                (await _settings.Client.GetGroupsAsync(safeZoneId, asyncOptions))
                .Where(userGroup => !(userGroup.Fields.IsNotificationsDisabled ?? false));
            var memberships = await _settings.Client.GetGroupMembershipsAsync(safeZoneId, asyncOptions);
            var userGroups = new List<UserGroup>();
            foreach (var group in groups)
            {
                // True when any membership record lists this group's id.
                var isMember = memberships.Any(x => x.GroupIds.Contains(group.Id));
                userGroups.Add(new UserGroup(group, isMember ? "member" : "nonmember"));
            }
            // Ordered by DisplayName; OrderBy is deferred, so sorting happens when the caller
            // enumerates.
            return userGroups.OrderBy(x => x.DisplayName);
        }

        public async Task<IEnumerable<UserGroup>> RetrieveNotificationGroupsAsync(
            [CancelAsync] AsyncOptions asyncOptions)
        {
            var groups =
                (await _settings.Client.GetRegisteredGroupsAsync(asyncOptions))
                    .Where(userGroup => !(userGroup.Fields.IsNotificationsDisabled ?? false));
            var memberships = await _settings.Client.GetRegisteredGroupMembershipsAsync(asyncOptions);
            var userGroups = new List<UserGroup>();
            foreach (var group in groups)
            {
                // Records are also matched on SafeZoneId, so the same group id listed under
                // another zone's membership does not mark this group.
                var isMember = memberships
                    .Where(x => x.SafeZoneId == group.SafeZoneId)
                    .Any(x => x.GroupIds.Contains(group.Id));
                userGroups.Add(new UserGroup(group, isMember ? "member" : "nonmember"));
            }
            return userGroups.OrderBy(x => x.DisplayName);
        }
    }
}
