/*
 * Extension methods on ISafeZoneUserClient that build a group or membership request message from
 * plain arguments with the matching static Build factory. Each then hands that message, with the
 * caller's AsyncOptions, to the client's own request-taking overload and returns its task
 * unchanged. No state is shared and no call order is required. Parameters marked NotNull are
 * checked by PostSharp contracts before the body runs.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using SolteLio.Diagnostics;
using SolteLio.Messaging;
using SolteLio.Messaging.Modules.Tags;
using SolteLio.Messaging.Modules.Tags.Protocol;
using SolteLio.SafeZone.Users.Protocol;
using SolteLio.Threading.Tasks;
using PostSharp.Patterns.Contracts;

namespace SolteLio.SafeZone.Users.Service {
  public static partial class ISafeZoneUserClientExtensions {
    [TraceAsync]
    public static Task GroupMassAddAsync([NotNull] this ISafeZoneUserClient client, [NotNull] XServerId safeZoneId, [NotNull] XStringId groupId, [NotNull] IEnumerable<XAccountId> userIds, AsyncOptions asyncOptions) {
      return client.GroupMassAddAsync(XSafeZoneUserGroupMassAdd.Build.MassAdd(safeZoneId, groupId, userIds), asyncOptions);
    }

    [TraceAsync]
    public static Task GroupMassRemoveAsync([NotNull] this ISafeZoneUserClient client, [NotNull] XServerId safeZoneId, [NotNull] XStringId groupId, [NotNull] XTagsMatch match, AsyncOptions asyncOptions) {
      // This overload sends only the tag match and no user list; the overload below adds explicit
      // user ids to the same kind of request.
      return client.GroupMassRemoveAsync(XSafeZoneUserGroupMassRemove.Build.MassRemove(safeZoneId, groupId, match), asyncOptions);
    }

    [TraceAsync]
    public static Task GroupMassRemoveAsync([NotNull] this ISafeZoneUserClient client, [NotNull] XServerId safeZoneId, [NotNull] XStringId groupId, [NotNull] XTagsMatch match, [NotNull] IEnumerable<XAccountId> userIds, AsyncOptions asyncOptions) {
      return client.GroupMassRemoveAsync(XSafeZoneUserGroupMassRemove.Build.MassRemove(safeZoneId, groupId, match, userIds), asyncOptions);
    }

    [TraceAsync]
    public static Task<XSafeZoneUserGroupMemberships> GetRegisteredGroupMembershipsAsync([NotNull] this ISafeZoneUserClient client, AsyncOptions asyncOptions) {
      // Unlike GetGroupMembershipsAsync, no safe zone id is passed here; the request comes from
      // GetRegistered() alone.
      return client.GetGroupMembershipsAsync(XSafeZoneUserGroupMemberships.Build.GetRegistered(), asyncOptions);
    }

    [TraceAsync]
    public static Task<XSafeZoneUserGroupMemberships> GetGroupMembershipsAsync([NotNull] this ISafeZoneUserClient client, [NotNull] XServerId safeZoneId, AsyncOptions asyncOptions) {
      return client.GetGroupMembershipsAsync(XSafeZoneUserGroupMemberships.Build.Get(safeZoneId), asyncOptions);
    }

    [TraceAsync]
    public static Task<XSafeZoneUserGroup> GetGroupAsync([NotNull] this ISafeZoneUserClient client, [NotNull] XServerId safeZoneId, [NotNull] XStringId groupId, AsyncOptions asyncOptions) {
      // Passes a null version, so this call builds the same request as the overload below called
      // with version null.
      return client.GetGroupAsync(XSafeZoneUserGroup.Build.Get(safeZoneId, groupId, null), asyncOptions);
    }

    [TraceAsync]
    public static Task<XSafeZoneUserGroup> GetGroupAsync([NotNull] this ISafeZoneUserClient client, [NotNull] XServerId safeZoneId, [NotNull] XStringId groupId, string version, AsyncOptions asyncOptions) {
      // version carries no NotNull contract, so null is accepted here and forwarded as is.
      return client.GetGroupAsync(XSafeZoneUserGroup.Build.Get(safeZoneId, groupId, version), asyncOptions);
    }
  }
}
