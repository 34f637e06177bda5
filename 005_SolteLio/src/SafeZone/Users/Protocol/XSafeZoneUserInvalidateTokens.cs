/*
 * Describes a request to invalidate tokens for a user account id, an application id and a device
 * id string. Each is read and written by name on the element. No ArgumentValidate override appears
 * in this class, so none of the three is checked here. An explicit cast from XElement goes through
 * the base Cast.
 */
namespace SolteLio.SafeZone.Users.Protocol
{
    using Messaging;
    using Messaging.Modules.DataForms.Protocol;
    using System;
    using System.Xml.Linq;

    public class XSafeZoneUserInvalidateTokens : XFragment<XSafeZoneUserInvalidateTokens>
    {
        public XServerId ApplicationId
        {
            get { return Get<XServerId>(ApplicationIdName); }
            set { Set(ApplicationIdName, value); }
        }

        private static readonly XName ApplicationIdName = "application";

        public string DeviceId
        {
            get { return Get<string>(DeviceIdName); }
            set { Set(DeviceIdName, value); }
        }

        private static readonly XName DeviceIdName = "device-id";

        public XAccountId UserId
        {
            get { return Get<XAccountId>(UserIdName); }
            set { Set(UserIdName, value); }
        }

        private static readonly XName UserIdName = "user";

        public static readonly XName XName = XSafeZoneUserNames.Namespace.GetName("invalidate-tokens");

        public static explicit operator XSafeZoneUserInvalidateTokens(XElement value) => Cast(value);
    }
}
