/*
 * Models the delete-feature element, naming the feature by an XStringId together with its SafeZone
 * ID, both read and written through the base fragment's Get and Set.
 */
namespace SolteLio.SafeZone.Core.Protocol
{
    using System.Xml.Linq;
    using SolteLio.Messaging;

    public class XSafeZoneDeleteFeature : XFragment<XSafeZoneDeleteFeature>
    {
        /// <summary>
        /// Only the element name is qualified with the SafeZone namespace; name and safezone are
        /// unqualified.
        /// </summary>
        public static readonly XName XName = XSafeZoneNames.Namespace.GetName("delete-feature");

        private static readonly XName NameName = "name";
        private static readonly XName SafeZoneIdName = "safezone";

        /// <summary>
        /// Delegates to the base Cast to wrap an XElement.
        /// </summary>
        public static explicit operator XSafeZoneDeleteFeature(XElement value)
        {
            return Cast(value);
        }

        /// <summary>
        /// Get/Set the Name of the feature.
        /// </summary>
        public XStringId Name
        {
            get { return Get<XStringId>(NameName); }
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
