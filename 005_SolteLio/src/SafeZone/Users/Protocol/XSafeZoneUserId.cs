/*
 * Identifies one safe-zone user by account id, alias and safe zone id, each read and written by
 * name on the element. An explicit cast from XElement goes through the base Cast.
 */
namespace SolteLio.SafeZone.Users.Protocol
{
    using Messaging;
    using Messaging.Modules.DataForms.Protocol;
    using System.Xml.Linq;

    public class XSafeZoneUserId : XFragment<XSafeZoneUserId>
    {
        public string Alias
        {
            get { return Get<string>(AliasName); }
            set { Set(AliasName, value); }
        }

        private static readonly XName AliasName = "alias";

        public XAccountId Id
        {
            get { return Get<XAccountId>(IdName); }
            set { Set(IdName, value); }
        }

        private static readonly XName IdName = "id";

        public XServerId SafeZoneId
        {
            get { return Get<XServerId>(SafeZoneIdName); }
            set { Set(SafeZoneIdName, value); }
        }

        private static readonly XName SafeZoneIdName = "safezone";

        /// <summary>
        /// The element name sits in the safe-zone user namespace, while IdName is the plain local
        /// name "id" with no namespace, so the two names differ.
        /// </summary>
        public static readonly XName XName = XSafeZoneUserNames.Namespace.GetName("id");
        
        public static explicit operator XSafeZoneUserId(XElement value) => Cast(value);
    }
}
