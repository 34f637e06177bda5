using System.Xml.Linq;
using SolteLio.Messaging.Diagnostics;
using SolteLio.Xml.Linq;
using PostSharp.Extensibility;

namespace SolteLio.Messaging.Modules.Starttls.Protocol
{
    /// <summary>
    /// A wrapper for starttls proceed stanzas used to indicate the server is ready for TLS to be set up.
    /// </summary>
    [HasInheritedAttribute]
    public class XStarttlsProceed : XFragment<XStarttlsProceed>
    {
        /// <summary>The name of the XML element for this stanza.</summary>
        public static readonly XName XName = XStarttlsNames.Namespace.GetName("proceed");

        /// <summary>
        /// Converts from an XML element to this typed fragment.
        /// </summary>
        /// <param name="value">The XML element to cast.</param>
        public static explicit operator XStarttlsProceed(XElement value)
        {
            // The cast wraps the given element under this type's name.
            return Cast(value);
        }
    }
}
