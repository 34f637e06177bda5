/*
 * Models the access-control user element, identified by one account id under the unqualified name
 * id, with JName as its alternate name.
 */
using System;
using System.Xml.Linq;

namespace SolteLio.Messaging.Modules.AccessControl.Protocol
{
	public class XAccessControlUser : XFragment<XAccessControlUser>
	{
        public new static readonly XName XName = XAccessControlNames.Namespace.GetName("user");
        public const String JName = "acl_user";

        private static readonly XName IdName = "id";

        public static explicit operator XAccessControlUser(XElement value)
            => Cast(value);

        public XAccountId Id
        {
            get => Get<XAccountId>(IdName);
            set => Set(IdName, value);
        }

        /// <summary>
        /// Validation requires Id to be non-null and reports a failure under the name Id.
        /// </summary>
        public override void ArgumentValidate(String context)
			=> Argument.IsNotNull(nameof(Id), Id);
	}
}
