/*
 * Extension methods on ISafeZoneUserClient that turn plain identifiers into protocol request
 * messages and pass them, with the caller's AsyncOptions, to the client's message-based overloads.
 * Each method builds its request with XFragment<T>.Build, except the agreement list, which uses a
 * new empty XSafeZoneUserEulas. The client's task is returned without awaiting, so results, faults
 * and cancellation come straight from the client. The class has no fields, so no state is kept
 * between calls and the methods need no particular call order. PostSharp contract attributes check
 * the arguments before each body runs.
 */
namespace SolteLio.SafeZone.Users.Service
{
    using SolteLio.Messaging;
    using SolteLio.Messaging.Modules.Tags.Protocol;
    using SolteLio.SafeZone.Users.Protocol;
    using SolteLio.Threading.Tasks;
    using PostSharp.Patterns.Contracts;
    using System.Threading.Tasks;

    public static partial class ISafeZoneUserClientExtensions
    {
        /// <summary>
        /// Get an end-user agreement.
        /// </summary>
        [SafeZoneUserService]
        public static Task<XSafeZoneUserEula> GetEulaAsync(
            [NotNull] this ISafeZoneUserClient client,
            [NotNull] XServerId safeZoneId,
            AsyncOptions asyncOptions)
        {
            // The safe-zone id is the only value in the request, so it alone selects which
            // agreement comes back.
            return client.GetEulaAsync(XFragment<XSafeZoneUserEula>.Build.Get(safeZoneId), asyncOptions);
        }

        /// <summary>
        /// Gets the all end-user agreements associated with the service.
        /// </summary>
        [SafeZoneUserService]
        public static Task<XSafeZoneUserEulas> GetEulasAsync(
            [NotNull] this ISafeZoneUserClient client,
            AsyncOptions asyncOptions)
        {
            // No identifier is needed here: a fresh, empty message is the whole request for every
            // agreement tied to the service.
            return client.GetEulasAsync(new XSafeZoneUserEulas(), asyncOptions);
        }

        /// <summary>
        /// Get a form.
        /// </summary>
        [SafeZoneUserService]
        public static Task<XSafeZoneUserForm> GetFormAsync(
            [NotNull] this ISafeZoneUserClient client,
            [NotNull] XServerId safeZoneId,
            [NotNull] XStringId formId,
            AsyncOptions asyncOptions)
        {
            // Both identifiers go into one request fragment, safe-zone id first and form id
            // second.
            return client.GetFormAsync(XFragment<XSafeZoneUserForm>.Build.Get(safeZoneId, formId), asyncOptions);
        }

        /// <summary>
        /// Grants a role.
        /// </summary>
        [SafeZoneUserService]
        public static Task GrantRoleAsync(
            [NotNull] this ISafeZoneUserClient client,
            [NotNull] XServerId safeZoneId,
            [NotNull] XAccountId userId,
            [NotEmpty] string role,
            AsyncOptions asyncOptions)
        {
            // The NotEmpty contract rejects a null or empty role before this line is reached.
            XSafeZoneUserGrantRole message = XFragment<XSafeZoneUserGrantRole>.Build.GrantRole(safeZoneId, userId, role);
            return client.GrantRoleAsync(message, asyncOptions);
        }

        /// <summary>
        /// Adds a user to a group.
        /// </summary>
        [SafeZoneUserService]
        public static Task GroupAddAsync(
            [NotNull] this ISafeZoneUserClient client,
            [NotNull] XServerId safeZoneId,
            [NotNull] XAccountId userId,
            [NotNull] XStringId groupId,
            AsyncOptions asyncOptions)
        {
            XSafeZoneUserGroupAdd message = XFragment<XSafeZoneUserGroupAdd>.Build.Add(safeZoneId, userId, groupId);
            return client.GroupAddAsync(message, asyncOptions);
        }

        /// <summary>
        /// Adds a user to a group.
        /// </summary>
        [SafeZoneUserService]
        public static Task GroupAddAsync(
            [NotNull] this ISafeZoneUserClient client,
            [NotNull] XServerId safeZoneId,
            [NotNull] XStringId groupId,
            AsyncOptions asyncOptions)
        {
            // Unlike the overload above, this one passes null as the user id, so the request names
            // no account.
            XSafeZoneUserGroupAdd message = XFragment<XSafeZoneUserGroupAdd>.Build.Add(safeZoneId, null, groupId);
            return client.GroupAddAsync(message, asyncOptions);
        }

        /// <summary>
        /// Mass adds user accounts to a group.
        /// </summary>
        [SafeZoneUserService]
        public static Task GroupMassAddAsync(
            [NotNull] this ISafeZoneUserClient client,
            [NotNull] XServerId safeZoneId,
            [NotNull] XStringId groupId,
            [NotNull] XTagsMatch match,
            AsyncOptions asyncOptions)
        {
            // Accounts are picked by the XTagsMatch criteria rather than by a list of ids.
            XSafeZoneUserGroupMassAdd message = XFragment<XSafeZoneUserGroupMassAdd>.Build.MassAdd(safeZoneId, groupId, match);
            // The task is returned as is, so a failure shows up only when the caller awaits it.
            return client.GroupMassAddAsync(message, asyncOptions);
        }
    }
}
