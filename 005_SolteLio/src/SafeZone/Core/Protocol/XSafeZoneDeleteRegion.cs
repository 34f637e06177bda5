/*
 * Models the delete-region element, identifying the region by an XStringId ID and its SafeZone ID,
 * both read and written through the base fragment's Get and Set.
 */
namespace SolteLio.SafeZone.Core.Protocol
{
    using System.Xml.Linq;
    using SolteLio.Messaging;

    public class XSafeZoneDeleteRegion : XFragment<XSafeZoneDeleteRegion>
    {
        /// <summary>
        /// Only the element name is qualified with the SafeZone namespace; id and safezone are
        /// unqualified.
        /// </summary>
        public static readonly XName XName = XSafeZoneNames.Namespace.GetName("delete-region");

        private static readonly XName IdName = "id";
        private static readonly XName SafeZoneIdName = "safezone";

        /// <summary>
        /// Delegates to the base Cast to wrap an XElement.
        /// </summary>
        public static explicit operator XSafeZoneDeleteRegion(XElement value)
        {
            return Cast(value);
        }

        /// <summary>
        /// Get/Set the ID of the region.
        /// </summary>
        public XStringId Id
        {
            get { return Get<XStringId>(IdName); }
            set { Set(IdName, value); }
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
