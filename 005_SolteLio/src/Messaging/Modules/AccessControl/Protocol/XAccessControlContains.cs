/*
 * Models the access-control contains element: four optional account ids and two flags, Contains
 * and Inherited, each read and written through the base Get and Set under an unqualified name. The
 * flags are Boolean? so they can be left unset rather than false. The builder extensions fill
 * GroupId with UserId for a group check, or RoleId with SubjectId for a role check, and set
 * Inherited to true to ask about inheritance.
 */
using System;
using System.Xml.Linq;
using PostSharp.Patterns.Contracts;

namespace SolteLio.Messaging.Modules.AccessControl.Protocol
{
	public class XAccessControlContains : XFragment<XAccessControlContains>
	{
        public new static readonly XName XName = XAccessControlNames.Namespace.GetName("contains");

        private static readonly XName ContainsName = "contains";

        private static readonly XName GroupIdName = "group";

        private static readonly XName InheritedName = "inherited";

        private static readonly XName RoleIdName = "role";

        private static readonly XName SubjectIdName = "subject";

        private static readonly XName UserIdName = "user";

        public static explicit operator XAccessControlContains(XElement value) 
            => Cast(value);

        public Boolean? Contains
        {
            get => Get<Boolean?>(ContainsName);
            set => Set(ContainsName, value);
        }

        public XAccountId GroupId
        {
            get => Get<XAccountId>(GroupIdName);
            set => Set(GroupIdName, value);
        }

        public Boolean? Inherited
        {
            get => Get<Boolean?>(InheritedName);
            set => Set(InheritedName, value);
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

        public XAccountId UserId
        {
            get => Get<XAccountId>(UserIdName);
            set => Set(UserIdName, value);
        }
    }
}
