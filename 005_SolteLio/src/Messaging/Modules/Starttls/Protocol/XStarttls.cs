using SolteLio.Messaging.Diagnostics;
using SolteLio.Xml.Linq;
using System.Xml.Linq;

namespace SolteLio.Messaging.Modules.Starttls.Protocol
{
    /// <summary>
    /// A wrapper for starttls stanzas.
    /// </summary>
    [HasInheritedAttribute]
    public class XStarttls : XFragment<XStarttls>
    {
        /// <summary>The name of the XML element for this stanza.</summary>
        public static readonly XName XName = XStarttlsNames.Namespace.GetName("starttls");

        /// <summary>The name of the XML element indicating the feature is required.</summary>
        private static readonly XName RequiredName = XStarttlsNames.Namespace.GetName("required");

        /// <summary>
        /// Converts from an XML element to this typed fragment.
        /// </summary>
        /// <param name="value">The XML element to cast.</param>
        public static explicit operator XStarttls(XElement value)
        {
            // The cast wraps the given element under this type's name.
            return Cast(value);
        }

        /// <summary>
        /// Gets or sets a value indicating whether the starttls feature is required to be negotiated.
        /// </summary>
        public bool IsRequired
        {
            // The flag is stored only as the presence of an empty child element, so reading it
            // never depends on element content.
            get { return Element.Element(RequiredName) != null; }
            set
            {
                // Each branch acts only on a change of state, so setting the same value twice
                // never adds a duplicate child.
                var element = Element.Element(RequiredName);
                if (element != null && !value) element.Remove();
                if (element == null && value) Element.Add(new XElement(RequiredName));
            }
        }
    }

    /// <summary>
    /// Naming system for all starttls elements, attributes and namespaces used in the schemas defined. 
    /// </summary>
    public static class XStarttlsNames
    {
        /// <summary>The primary namespace used for starttls elements.</summary>
        public static readonly XNamespace Namespace = "urn:ietf:params:xml:ns:xmpp-tls";
    }
}
