/*
 * Wraps an access-control client's generic add, contains and remove calls in helpers for roles and
 * subjects. Each helper builds a request fragment through the matching builder, replaces missing
 * options with AsyncOptions.None, and returns the client's task. The NotNull alias binds the
 * parameter attributes to PostSharp's contract attribute rather than the JetBrains annotation of
 * the same name.
 */
using System.Threading.Tasks;
using SolteLio.Messaging.Modules.AccessControl.Domain;
using SolteLio.Messaging.Modules.AccessControl.Protocol;
using SolteLio.Threading.Tasks;
using JetBrains.Annotations;
using NotNullAttribute = PostSharp.Patterns.Contracts.NotNullAttribute;

namespace SolteLio.Messaging.Modules.AccessControl.Service
{
	public static class IAccessControlClientExtensions
	{
		[PublicAPI]
		public static Task AddRoleAsync([NotNull] this IAccessControlClient client, [NotNull] XAccountId id, AsyncOptions asyncOptions = null)
		{
			return client.AddAsync(XFragment<XAccessControlAdd>.Build.AddRole(id), asyncOptions ?? AsyncOptions.None);
		}

		[PublicAPI]
		public static Task AddSubjectToRoleAsync(
			[NotNull] this IAccessControlClient client,
			[NotNull] XAccountId subjectId,
			[NotNull] XAccountId roleId,
			AsyncOptions asyncOptions = null)
		{
			// The subject comes first here, while ContainsSubjectAsync takes the role first, so
			// callers must keep each method's own argument order.
			return client.AddAsync(XFragment<XAccessControlAdd>.Build.AddSubjectToRole(subjectId, roleId), asyncOptions ?? AsyncOptions.None);
		}

		[PublicAPI]
		public static Task<bool> ContainsGroupAsync(
			[NotNull] this IAccessControlClient client,
			[NotNull] XAccountId groupId,
			[NotNull] XAccountId userId,
			AsyncOptions asyncOptions = null)
		{
			// A result whose Contains is null maps to false, so an unanswered check reads the same
			// as a negative one.
			return client.ContainsAsync(XFragment<XAccessControlContains>.Build.ContainsGroup(groupId, userId), asyncOptions ?? AsyncOptions.None)
						.ToResult(x => x.Contains.GetValueOrDefault());
		}

		[PublicAPI]
		public static Task<bool> ContainsSubjectAsync(
			[NotNull] this IAccessControlClient client,
			[NotNull] XAccountId roleId,
			[NotNull] XAccountId subjectId,
			AsyncOptions asyncOptions = null)
		{
			return client.ContainsAsync(XFragment<XAccessControlContains>.Build.ContainsSubject(roleId, subjectId), asyncOptions ?? AsyncOptions.None)
						.ToResult(x => x.Contains.GetValueOrDefault());
		}

		[PublicAPI]
		public static Task<bool> IsRoleInheritedAsync([NotNull] this IAccessControlClient client, [NotNull] XAccountId roleId, [NotNull] XAccountId subjectId, AsyncOptions asyncOptions = null)
		{
			return client.ContainsAsync(XFragment<XAccessControlContains>.Build.IsRoleInherited(roleId, subjectId), asyncOptions ?? AsyncOptions.None)
						.ToResult(x => x.Contains.GetValueOrDefault());
		}

		[PublicAPI]
		public static Task<bool> IsServiceAdministratorAsync([NotNull] this IAccessControlClient client, [NotNull] XServerId serviceId, [NotNull] XAccountId subjectId, AsyncOptions asyncOptions = null)
		{
			// Passes on the role id derived from the server id; null options go through unchanged,
			// and IsRoleInheritedAsync replaces them with AsyncOptions.None.
			return client.IsRoleInheritedAsync(serviceId.CreateAdministratorRoleId(), subjectId, asyncOptions: asyncOptions);
		}

		[PublicAPI]
		public static Task<bool> IsServiceUserAsync([NotNull] this IAccessControlClient client, [NotNull] XServerId serviceId, [NotNull] XAccountId subjectId, AsyncOptions asyncOptions = null)
		{
			// Follows the same path as the administrator check, but uses the server's user role
			// id.
			return client.IsRoleInheritedAsync(serviceId.CreateUserRoleId(), subjectId, asyncOptions: asyncOptions);
		}

		[PublicAPI]
		public static Task RemoveSubjectFromRoleAsync(
			[NotNull] this IAccessControlClient client,
			[NotNull] XAccountId subjectId,
			[NotNull] XAccountId roleId,
			AsyncOptions asyncOptions = null)
		{
			// The subject comes before the role, matching the argument order of
			// AddSubjectToRoleAsync.
			return client.RemoveAsync(XFragment<XAccessControlRemove>.Build.RemoveSubjectToRole(subjectId, roleId), asyncOptions ?? AsyncOptions.None);
		}
	}
}
