/*
 * Adds factory methods to the fragment builders for the add, contains and remove access-control
 * fragments, each in two forms. One form returns the bare fragment with the relevant ids filled;
 * its Request variant wraps that fragment in an XQuery addressed by the optional to and from ids.
 * Add and remove requests go through SetRequest, while every contains query goes through
 * GetRequest, so changes and questions use different request kinds.
 */
using SolteLio.Messaging.Modules.AccessControl.Protocol;
using SolteLio.Messaging.Stanzas;

namespace SolteLio.Messaging.Modules.AccessControl.Service
{
	public static class XBuilderExtensions
	{
        public static XAccessControlAdd AddRole(this XBuilder<XAccessControlAdd> builder, XAccountId id)
			=> new XAccessControlAdd {
                RoleId = id,
			};

		public static XQuery AddRoleRequest(this XBuilder<XAccessControlAdd> builder, XAccountId id, XId to = null, XId from = null)
			=> XFragment<XQuery>.Build.SetRequest(builder.AddRole(id), to, from);

		/// <summary>
		/// Takes the subject first and the role second, the reverse of ContainsSubject and
		/// IsRoleInherited. For example, AddSubjectToRoleRequest(s, r) yields a set request whose
		/// add fragment has RoleId r and SubjectId s.
		/// </summary>
		public static XAccessControlAdd AddSubjectToRole(this XBuilder<XAccessControlAdd> builder, XAccountId subjectId, XAccountId roleId)
			=> new XAccessControlAdd {
                RoleId = roleId,
                SubjectId = subjectId,
			};

		public static XQuery AddSubjectToRoleRequest(this XBuilder<XAccessControlAdd> builder, XAccountId subjectId, XAccountId roleId, XId to = null, XId from = null)
			=> XFragment<XQuery>.Build.SetRequest(builder.AddSubjectToRole(subjectId, roleId), to, from);

		public static XAccessControlContains ContainsGroup(this XBuilder<XAccessControlContains> builder, XAccountId groupId, XAccountId userId)
			=> new XAccessControlContains {
                GroupId = groupId,
                UserId = userId,
			};

		public static XQuery ContainsGroupRequest(this XBuilder<XAccessControlContains> builder, XAccountId groupId, XAccountId userId, XId to = null, XId from = null)
			=> XFragment<XQuery>.Build.GetRequest(builder.ContainsGroup(groupId, userId), to, from);

        public static XAccessControlContains ContainsSubject(this XBuilder<XAccessControlContains> builder, XAccountId roleId, XAccountId subjectId)
			=> new XAccessControlContains {
                RoleId = roleId,
                SubjectId = subjectId,
			};

		public static XQuery ContainsSubjectRequest(this XBuilder<XAccessControlContains> builder, XAccountId roleId, XAccountId subjectId, XId to = null, XId from = null)
			=> XFragment<XQuery>.Build.GetRequest(builder.ContainsSubject(roleId, subjectId), to, from);

        /// <summary>
        /// Builds the same fragment as ContainsSubject but also sets Inherited to true, so only
        /// that flag tells the two queries apart.
        /// </summary>
        public static XAccessControlContains IsRoleInherited(this XBuilder<XAccessControlContains> builder, XAccountId roleId, XAccountId subjectId)
			=> new XAccessControlContains {
                RoleId = roleId,
                SubjectId = subjectId,
                Inherited = true,
			};

		public static XQuery IsRoleInheritedRequest(this XBuilder<XAccessControlContains> builder, XAccountId roleId, XAccountId subjectId, XId to = null, XId from = null)
			=> XFragment<XQuery>.Build.GetRequest(builder.IsRoleInherited(roleId, subjectId), to, from);

		/// <summary>
		/// Also takes subject then role, matching AddSubjectToRole, and fills the remove fragment's
		/// RoleId and SubjectId.
		/// </summary>
		public static XAccessControlRemove RemoveSubjectToRole(this XBuilder<XAccessControlRemove> builder, XAccountId subjectId, XAccountId roleId)
			=> new XAccessControlRemove {
                RoleId = roleId,
                SubjectId = subjectId,
			};

		public static XQuery RemoveSubjectToRoleRequest(this XBuilder<XAccessControlRemove> builder, XAccountId subjectId, XAccountId roleId, XId to = null, XId from = null)
			=> XFragment<XQuery>.Build.SetRequest(builder.RemoveSubjectToRole(subjectId, roleId), to, from);
	}
}
