/*
 * Models the create-api-token element, exposing its token name and SafeZone ID as typed properties
 * read and written through the base fragment's Get and Set.
 */
namespace SolteLio.SafeZone.Core.Protocol
{
    using System.Xml.Linq;
    using SolteLio.Messaging;

    public class XSafeZoneCreateApiToken : XFragment<XSafeZoneCreateApiToken>
    {
        /// <summary>
        /// Only the element name is qualified with the SafeZone namespace; the names below carry no
        /// namespace.
        /// </summary>
        public static readonly XName XName = XSafeZoneNames.Namespace.GetName("create-api-token");

        private static readonly XName NameName = "name";
        private static readonly XName SafeZoneIdName = "safezone";

        /// <summary>
        /// Delegates to the base Cast to wrap an XElement.
        /// </summary>
        public static explicit operator XSafeZoneCreateApiToken(XElement value)
        {
            return Cast(value);
        }

        /// <summary>
        /// Get/Set the API token name
        /// </summary>
        public string Name
        {
            get { return Get<string>(NameName); }
            set { Set(NameName, value); }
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
