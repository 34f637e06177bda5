/*
 * Models the access-control token element: the user's account id, the role account ids the token
 * carries and an optional expiry time.
 */
using System;
using System.Collections.Generic;
using System.Xml.Linq;

namespace SolteLio.Messaging.Modules.AccessControl.Protocol
{
	public class XAccessControlToken : XFragment<XAccessControlToken>
	{
        public new static readonly XName XName = XAccessControlNames.Namespace.GetName("token");

        private static readonly XName ExpiryName = "expiry";

        /// <summary>
        /// Unlike the other names here, role entries are qualified with the access-control
        /// namespace and are read as a sequence through GetAll.
        /// </summary>
        private static readonly XName RoleIdsName = XAccessControlNames.Namespace.GetName("role");

        private static readonly XName UserIdName = "user";

        public static explicit operator XAccessControlToken(XElement value) 
            => Cast(value);

        public XAccountId UserId
        {
            get => Get<XAccountId>(UserIdName);
            set => Set(UserIdName, value);
        }

        /// <summary>
        /// True exactly when UserId is null. Because ArgumentValidate requires UserId, a token that
        /// passes validation is never anonymous.
        /// </summary>
        public Boolean IsAnonymous
            => UserId == null;

        public IEnumerable<XAccountId> RoleIds
        {
            get => GetAll<XAccountId>(RoleIdsName);
            set => Set(RoleIdsName, value);
        }

        public DateTimeOffset? Expiry
        {
            get => Get<DateTimeOffset?>(ExpiryName);
            set => Set(ExpiryName, value);
        }

        public override void ArgumentValidate(String context)
			=>	Argument.IsNotNull(nameof(UserId), UserId);
    }
}
