using System.Xml.Linq;
using SolteLio.Annotations;
using SolteLio.Xml.Linq;

namespace SolteLio.Messaging.Streams {
    /// <summary>
    /// The <code>to</code> and <code>from</code> fields identify the intended recipient and authoritative originator, respectively; initiating parties SHOULD specify both fields, whereas receiving parties MUST NOT assume that the <code>to</code> and <code>from</code> fields on the root stream header will be present.
    /// 
    /// <p>A stream's default XML namespace declares the namespace that is normative for the XML stanzas being exchanged over the stream. Each root stream header MUST contain an xmlns attribute, which defines the default namespace for the stream.</p>
    /// </summary>
    public class XStreamHeader : XFragment<XStreamHeader> {
        #region Constants

        /// <summary>
        /// The stream prefixed namespace for the entire element..
        /// </summary>
        private static readonly XName ContentNamespaceName = XNamespace.Xmlns.GetName("stream");

        /// <summary>
        /// The <code>from</code> field identifies the authoritative originator; initiating parties SHOULD specify both the "from" and "to" fields.
        /// </summary>
        private static readonly XName FromName = "from";

        /// <summary>
        /// Name of the <code>id</code> attribute of the stream header.
        /// </summary>
        private static readonly XName IdName = "id";

        /// <summary>
        /// The <code>to</code> field identifies the intended recipient.
        /// </summary>
        private static readonly XName ToName = "to";

        /// <summary>
        /// The <code>version</code> attribute indicates the XMPP version that is being used for purpose of conformance checks.
        /// </summary>
        private static readonly XName VersionName = "version";

        /// <summary>
        /// Name of the element describing the XMPP stream header.
        /// </summary>
        public static readonly XName XName = XStreamNames.Namespace.GetName("stream");

        #endregion
        #region Operators

        public static explicit operator XStreamHeader(XElement value) {
            return Cast(value);
        }

        #endregion
        #region Properties

        /// <summary>
        /// The default namespace for stanzas, kept apart from the stream namespace of the header
        /// element itself.
        /// </summary>
        public XNamespace ContentNamespace {
            get { return (XNamespace) Get<string>(XNames.Xmlns); }
            set {
                // When the content namespace is null or equals the stream namespace, the separate
                // stream prefix declaration is removed and the default namespace is set to the
                // stream namespace.
                if (value == null || value == StreamNamespace) {
                    Element.Attributes(ContentNamespaceName)
                        .Remove();
                    Element.SetAttributeValue(XNames.Xmlns, StreamNamespace.NamespaceName);
                } else {
                    // Otherwise the stream namespace is bound to the "stream" prefix, so the
                    // header keeps its own namespace while the default xmlns points at the content
                    // namespace.
                    Element.SetAttributeValue(ContentNamespaceName, StreamNamespace);
                    Element.SetAttributeValue(XNames.Xmlns, value.NamespaceName);
                }
            }
        }

        /// <summary>
        /// The <code>from</code> field identifies the authoritative originator; initiating parties SHOULD specify both the "from" and "to" fields.
        /// </summary>
        public XId From {
            get { return Get<XId>(FromName); }
            set { Set(FromName, value); }
        }

        /// <summary>
        /// The optional <code>id</code> attribute is included in the initiating stream header because a legacy problem with XML streams was identified that required protocol extension; this attribute is not used to identify the stream, but exists for backwards-compatibility reasons.
        /// </summary>
        public string Id {
            get { return Get<string>(IdName); }
            set { Set(IdName, value); }
        }

        /// <summary>
        /// The <code>lang</code> attribute, which is defined in <seealso cref="XNames.XmlLang"/>, indicates the default language of the element and its children; the value of the lang attribute MUST conform to [XML-Lang].
        /// </summary>
        public string Language {
            get { return Get<string>(XNames.XmlLang); }
            set { Set(XNames.XmlLang, value); }
        }

        /// <summary>
        /// Derived from the element name, so it cannot be set separately; ContentNamespace is
        /// compared against it.
        /// </summary>
        public XNamespace StreamNamespace => Element.Name.Namespace;

        /// <summary>
        /// The <code>to</code> field identifies the intended recipient.
        /// </summary>
        public XId To {
            get { return Get<XId>(ToName); }
            set { Set(ToName, value); }
        }

        /// <summary>
        /// The <code>version</code> attribute indicates the XMPP version that is being used for purpose of conformance checks.
        /// </summary>
        public XStreamVersion? Version {
            // An absent version attribute reads as null; a present but malformed one throws from
            // Parse.
            get { return Get<XStreamVersion?>(VersionName); }
            set { Set(VersionName, value); }
        }
        #endregion
    }
}
