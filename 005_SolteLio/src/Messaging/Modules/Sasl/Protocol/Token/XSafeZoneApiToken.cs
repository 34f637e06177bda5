/*
 * XML fragment for an api-token element in the SASL namespace, with typed get and set access to
 * its name, token and safezone values.
 */
using System.Xml.Linq;

namespace SolteLio.Messaging.Modules.Sasl.Protocol.Token
{
    public class XSafeZoneApiToken : XFragment<XSafeZoneApiToken>
    {
        /// <summary>
        /// These child names have no namespace, unlike XName below, so they must be matched
        /// unqualified.
        /// </summary>
        private static readonly XName NameName = "name";
        private static readonly XName TokenName = "token";
        private static readonly XName SafeZoneIdName = "safezone";
        public static readonly XName XName = XSaslNames.Namespace.GetName("api-token");

        public static explicit operator XSafeZoneApiToken(XElement value)
        {
            return Cast(value);
        }

        public string Name
        {
            get => Get<string>(NameName);
            set => Set(NameName, value);
        }

        public XStringId Token
        {
            get => Get<XStringId>(TokenName);
            set => Set(TokenName, value);
        }

        public XServerId SafeZoneId
        {
            // The safezone value is read and written as a server id, not a plain string.
            get => Get<XServerId>(SafeZoneIdName);
            set => Set(SafeZoneIdName, value);
        }
    }
}
