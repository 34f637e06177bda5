/*
 * Models the delete-api-token element, carrying the token as an XStringId and the SafeZone ID,
 * both read and written through the base fragment's Get and Set.
 */
namespace SolteLio.SafeZone.Core.Protocol
{
    using System.Xml.Linq;
    using SolteLio.Messaging;

    public class XSafeZoneDeleteApiToken : XFragment<XSafeZoneDeleteApiToken>
    {
        /// <summary>
        /// Only the element name is qualified with the SafeZone namespace; token and safezone are
        /// unqualified.
        /// </summary>
        public static readonly XName XName = XSafeZoneNames.Namespace.GetName("delete-api-token");

        private static readonly XName NameToken = "token";
        private static readonly XName SafeZoneIdName = "safezone";

        /// <summary>
        /// Delegates to the base Cast to wrap an XElement.
        /// </summary>
        public static explicit operator XSafeZoneDeleteApiToken(XElement value)
        {
            return Cast(value);
        }

        /// <summary>
        /// Get/Set the API Token
        /// </summary>
        public XStringId Token
        {
            get { return Get<XStringId>(NameToken); }
            set { Set(NameToken, value); }
        }

        /// <summary>
        /// Get/Set the SafeZone ID attribute.
        /// </summary>
        public XServerId SafeZoneId
        {
            get { return Get<XServerId>(SafeZoneIdName); }
            set { Set(SafeZoneIdName, value); }
        }
    }
}
