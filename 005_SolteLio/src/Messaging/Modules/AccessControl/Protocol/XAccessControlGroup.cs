/*
 * Models the access-control group element, identified by a single account id stored under the
 * unqualified name id.
 */
using System;
using System.Xml.Linq;

namespace SolteLio.Messaging.Modules.AccessControl.Protocol
{
	public class XAccessControlGroup : XFragment<XAccessControlGroup>
	{
        public new static readonly XName XName = XAccessControlNames.Namespace.GetName("group");

        private static readonly XName IdName = "id";

        public static explicit operator XAccessControlGroup(XElement value)
            => Cast(value);

        public XAccountId Id
        {
            get => Get<XAccountId>(IdName);
            set => Set(IdName, value);
        }

        /// <summary>
        /// Validation checks only that Id is non-null and reports a failure under the name Id.
        /// </summary>
        public override void ArgumentValidate(String context)
			=> Argument.IsNotNull(nameof(Id), Id);
	}
}
