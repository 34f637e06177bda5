/*
 * Models the access-control role-membership element, which links a subject account to a role
 * account and can carry a service server id and a nullable deleted flag. Values are stored through
 * the base Get and Set under unqualified names, and JName supplies the fragment's underscore-style
 * alternate name.
 */
using System;
using System.Xml.Linq;

namespace SolteLio.Messaging.Modules.AccessControl.Protocol
{
	public class XAccessControlRoleMembership : XFragment<XAccessControlRoleMembership>
	{
        public new static readonly XName XName = XAccessControlNames.Namespace.GetName("role-membership");
        public const String JName = "acl_role_membership";

        private static readonly XName ServiceIdName = "service";

        private static readonly XName RoleIdName = "role";

        private static readonly XName SubjectIdName = "subject";

        private static readonly XName IsDeletedName = "deleted";

        public static explicit operator XAccessControlRoleMembership(XElement value) 
            => Cast(value);


        public XServerId ServiceId
        {
            get => Get<XServerId>(ServiceIdName);
            set => Set(ServiceIdName, value);
        }
        public XAccountId RoleId
		{
			get => Get<XAccountId>(RoleIdName);
			set => Set(RoleIdName, value);
		}

		public XAccountId SubjectId
		{
			get => Get<XAccountId>(SubjectIdName);
			set => Set(SubjectIdName, value);
		}

		public Boolean? IsDeleted
		{
			get => Get<Boolean?>(IsDeletedName);
			set => Set(IsDeletedName, value);
		}

        /// <summary>
        /// RoleId and SubjectId are required. ServiceId and IsDeleted may stay unset and still
        /// pass.
        /// </summary>
        public override void ArgumentValidate(String context)
		{
			Argument.IsNotNull(nameof(RoleId), RoleId);
			Argument.IsNotNull(nameof(SubjectId), SubjectId);
		}
	}
}
