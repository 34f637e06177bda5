using SolteLio.Collections.Generic;
using SolteLio.Linq;
using SolteLio.Messaging;
using SolteLio.SafeZone.Users.Protocol;
using SolteLio.SafeZone.Users.Service;
using SolteLio.Threading.Tasks;
using PostSharp.Aspects;
using System.Collections.Generic;
using System.Collections.Immutable;
using System.Linq;
using System.Threading.Tasks;

namespace SolteLio.SafeZone.OmniGuard.Service
{
  /// <summary>
  /// Contains SafeZone User Client extension methods.
  /// </summary>
  public static class ISafeZoneUserClientExtensions
  {
    /// <summary>
    /// Retrieves user groups and the users who supervise them asynchronously.
    /// </summary>
    /// <param name="client">The client to use for communication.</param>
    /// <param name="safeZoneId">The safeZoneId in which to get the user information from.</param>
    /// <param name="userId">The userId of the user to get information for.</param>
    /// <param name="asyncOptions">The options used for the async operation.</param>
    /// <returns>Returns a list of user groups (from the user's group membership) and their supervisors.</returns>
    [RequiresTask]
    public static async Task<IEnumerable<SafeZoneUserGroupWithSupervisors>> RetrieveUserGroupsAndSupervisorsAsync(
      [NotNull] this ISafeZoneUserClient client,
      [NotNull] XServerId safeZoneId,
      [NotNull] XAccountId userId,
      [NotNull] AsyncOptions asyncOptions)
    {
      // The user record is fetched first because its CustomGroupIds decide which groups and
      // supervisors are loaded next.
      var user = await client.GetUserAsync(
        XSafeZoneUser.Build.Get(safeZoneId, userId),
        asyncOptions);

      // With no group membership the result is an empty list, and no group or supervisor lookups
      // are made.
      if (user.CustomGroupIds.IsEmpty())
      {
        return new List<SafeZoneUserGroupWithSupervisors>();
      }

      // Groups are loaded before supervisors because the supervisor ids are read from the groups
      // themselves.
      var safeZoneUserGroups = await client.GetGroupsAsync(safeZoneId, user.CustomGroupIds, true, asyncOptions);

      // All supervisors of all groups are fetched in one call; CollectSupervisorIds removes
      // duplicates, so a supervisor shared by several groups is requested once.
      var supervisors = await client.GetUsersAsync(
        safeZoneId,
        CollectSupervisorIds(safeZoneUserGroups),
        null,
        asyncOptions);

      // The result is a lazy Select, so the supervisor map is rebuilt for each group only when the
      // sequence is enumerated, and again on every enumeration.
      return safeZoneUserGroups.Select(safeZoneUserGroup => new SafeZoneUserGroupWithSupervisors
      {
        UserGroup = safeZoneUserGroup,
        Supervisors = ResolveSupervisors(
          safeZoneUserGroup.SupervisorsIds,
          ToUserIdDictionary(supervisors))
      });
    }

    /// <summary>
    /// Converts a collection of supervisors to a map from the supervisors user ids to the supervisor instances.
    /// </summary>
    /// <param name="supervisors">The supervisors to convert to a map.</param>
    /// <returns>A map from the supervisor user id to the supervisor instance.</returns>
    internal static Dictionary<XAccountId, XSafeZoneUser> ToUserIdDictionary(
      IEnumerable<XSafeZoneUser> supervisors)
    {
      var supervisorsById = new Dictionary<XAccountId, XSafeZoneUser>();

      foreach (var supervisor in supervisors)
      {
        // Indexer assignment rather than Add, so a user id that occurs twice keeps the last
        // instance instead of throwing.
        supervisorsById[supervisor.UserId] = supervisor;
      }

      return supervisorsById;
    }

    /// <summary>
    /// Retrieves all supervisor ids from a collection of user groups.
    /// </summary>
    /// <param name="groups">The user groups to get supervisors for.</param>
    /// <returns>Returns a set of user ids of supervisors for the user groups.</returns>
    internal static IEnumerable<XAccountId> CollectSupervisorIds(
      IEnumerable<XSafeZoneUserGroup> groups)
    {
      // A set, so an id named by several groups appears once; for two groups with supervisors {a,
      // b} and {b, c}, the result is {a, b, c}.
      var ids = new HashSet<XAccountId>();

      foreach (var group in groups)
      {
        ids.AddRange(group.SupervisorsIds);
      }

      return ids;
    }

    /// <summary>
    /// Converts a collection of supervisor ids into a collection of all existing supervisors.
    /// </summary>
    /// <param name="supervisorIds">The ids to convert to supervisors.</param>
    /// <param name="supervisorsById">The map from user id to supervisor instances.</param>
    /// <returns>A collection of existing supervisors, i.e. there will not be a null value for any of the entries.</returns>
    internal static IEnumerable<XSafeZoneUser> ResolveSupervisors(
      IEnumerable<XAccountId> supervisorIds,
      Dictionary<XAccountId, XSafeZoneUser> supervisorsById)
    {
      // Capacity is the count of ids; it can exceed the final size when some ids have no matching
      // supervisor.
      var supervisors = new List<XSafeZoneUser>(supervisorIds.Count());

      // Ids absent from the map yield null and are then filtered out, so supervisors that were not
      // returned are dropped silently and the order of the remaining ids is kept.
      supervisors.AddRange(
        supervisorIds.Select(
          id => supervisorsById.TryGetValue(id, out var supervisor)
            ? supervisor
            : null)
          .Where(x => x != null));

      return supervisors;
    }
  }
}
