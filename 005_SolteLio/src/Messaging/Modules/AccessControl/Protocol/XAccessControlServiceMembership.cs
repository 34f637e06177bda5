/*
 * Wraps the access-control service-membership element as a typed fragment, pairing a service
 * identifier with a user account identifier and requiring both when validated.
 */
using System.Xml.Linq;

namespace SolteLio.Messaging.Modules.AccessControl.Protocol
{
#pragma warning disable CS1591
    public class XAccessControlServiceMembership : XFragment<XAccessControlServiceMembership>
    {
        public static readonly XName XName = XAccessControlNames.Namespace.GetName("service-membership");

        /// <summary>
        /// These keys are unqualified names, unlike XName, which carries the access-control
        /// namespace.
        /// </summary>
        private static readonly XName ServiceIdName = "service";
        private static readonly XName UserIdName = "user";

        public static explicit operator XAccessControlServiceMembership(XElement d)
        {
            return Cast(d);
        }

        public XServerId ServiceId => Get<XServerId>(ServiceIdName);

        public XAccountId UserId => Get<XAccountId>(UserIdName);

        /// <summary>
        /// Both properties re-read through Get on each access; ServiceId is checked before UserId.
        /// </summary>
        public override void ArgumentValidate(string d)
#pragma warning restore CS1591
        {
            Argument.IsNotNull(nameof(ServiceId), ServiceId);
            Argument.IsNotNull(nameof(UserId), UserId);
        }
    }
}
