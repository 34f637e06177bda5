using System.Xml.Linq;

namespace SolteLio.Messaging.Modules.Geography.Protocol
{
    /// <summary>
    /// Common geography names.
    /// </summary>
    public static class XGeoNames
    {
        /// <summary>
        /// The XML namespace of the geography elements.
        /// </summary>
        public static readonly XNamespace Namespace = "urn:soltelio:x:geography";
    }
}
