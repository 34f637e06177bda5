/*
 * Models the access-control role element, identified by one account id under the unqualified name
 * id.
 */
using System;
using System.Xml.Linq;

namespace SolteLio.Messaging.Modules.AccessControl.Protocol
{
	public class XAccessControlRole : XFragment<XAccessControlRole>
	{
        public new static readonly XName XName = XAccessControlNames.Namespace.GetName("role");

        private static readonly XName IdName = "id";

        public static explicit operator XAccessControlRole(XElement value)
            => Cast(value);

        public XAccountId Id
        {
            get => Get<XAccountId>(IdName);
            set => Set(IdName, value);
        }

        /// <summary>
        /// Validation checks only that Id is non-null, since Id is the fragment's sole required
        /// value.
        /// </summary>
        public override void ArgumentValidate(String context)
			=> Argument.IsNotNull(nameof(Id), Id);
	}
}
