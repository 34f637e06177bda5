using System.Xml.Linq;

namespace SolteLio.Messaging.Modules.UserLocation.Protocol {
    /// <summary>
    /// <see cref="XElement"/> and <see cref="XAttribute"/> names unique to User Location functionality.
    /// </summary>
    public static class XGeoLocationNames {
        /// <summary>
        /// Gets the namespace used for User Location.
        /// </summary>
        public static readonly XNamespace Namespace = "http://jabber.org/protocol/geoloc";
    }
}
