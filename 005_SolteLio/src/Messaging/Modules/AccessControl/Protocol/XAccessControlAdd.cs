/*
 * Models the access-control add element as a typed fragment with four optional account-id
 * properties, stored through the base Get and Set under unqualified names. Which properties are
 * filled decides the request: the builder extensions set RoleId alone to add a role, or RoleId
 * plus SubjectId to add a subject to a role.
 */
using System.Xml.Linq;

namespace SolteLio.Messaging.Modules.AccessControl.Protocol
{
	public class XAccessControlAdd : XFragment<XAccessControlAdd>
	{
        public new static readonly XName XName = XAccessControlNames.Namespace.GetName("add");

        private static readonly XName GroupIdName = "group";

        private static readonly XName RoleIdName = "role";

        private static readonly XName SubjectIdName = "subject";

        private static readonly XName UserIdName = "user";

        public static explicit operator XAccessControlAdd(XElement value)
            => Cast(value);

        public XAccountId GroupId
        {
            get => Get<XAccountId>(GroupIdName);
            set => Set(GroupIdName, value);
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
