/*
 * Models the access-control subject element: an account id, an optional service server id and
 * deleted flag, and typed user, role and group child fragments.
 */
using System;
using System.Xml.Linq;

namespace SolteLio.Messaging.Modules.AccessControl.Protocol
{
	public class XAccessControlSubject : XFragment<XAccessControlSubject>
	{
        public new static readonly XName XName = XAccessControlNames.Namespace.GetName("subject");
        public const String JName = "acl_subject";

        private static readonly XName ServiceIdName = "service";

        private static readonly XName IdName = "id";
        private static readonly XName IsDeletedName = "deleted";

        public static explicit operator XAccessControlSubject(XElement value)
            => Cast(value);

        public XServerId ServiceId
        {
            get => Get<XServerId>(ServiceIdName);
            set => Set(ServiceIdName, value);
        }
        public XAccountId Id
        {
            get => Get<XAccountId>(IdName);
            set => Set(IdName, value);
        }

        /// <summary>
        /// These three properties hide base members with new. They are read and written without a
        /// name, so the base Get and Set locate them by their fragment type alone.
        /// </summary>
        public new XAccessControlUser User
        {
            get => Get<XAccessControlUser>();
            set => Set(value);
        }

		public new XAccessControlRole Role
        {
            get => Get<XAccessControlRole>();
            set => Set(value);
        }

        public new XAccessControlGroup Group
        {
            get => Get<XAccessControlGroup>();
            set => Set(value);
        }

        public Boolean? IsDeleted
        {
            get => Get<Boolean?>(IsDeletedName);
            set => Set(IsDeletedName, value);
        }

        /// <summary>
        /// Only Id is required, so a subject passes validation with none of User, Role or Group
        /// set.
        /// </summary>
        public override void ArgumentValidate(String context)
			=> Argument.IsNotNull(nameof(Id), Id);
	}
}
