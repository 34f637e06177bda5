/*
 * Models the access-control remove element, mirroring the add element with the same four optional
 * account-id properties under the same unqualified names. The builder's RemoveSubjectToRole fills
 * RoleId and SubjectId and is sent as a set request. No helper in the builder extensions fills
 * GroupId or UserId.
 */
using System.Xml.Linq;

namespace SolteLio.Messaging.Modules.AccessControl.Protocol
{
	public class XAccessControlRemove : XFragment<XAccessControlRemove>
	{
        public new static readonly XName XName = XAccessControlNames.Namespace.GetName("remove");

        private static readonly XName GroupIdName = "group";
        private static readonly XName RoleIdName = "role";
        private static readonly XName SubjectIdName = "subject";
        private static readonly XName UserIdName = "user";

        public static explicit operator XAccessControlRemove(XElement value)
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
