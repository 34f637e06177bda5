using System.Xml.Linq;
using SolteLio.Annotations;
using SolteLio.Messaging.Modules.ResourceBinding.Protocol;
using SolteLio.Messaging.Modules.Sasl.Protocol;
using SolteLio.Messaging.Modules.Starttls.Protocol;
using SolteLio.Messaging.Modules.StreamCompression.Protocol;
using SolteLio.Xml.Linq;

namespace SolteLio.Messaging.Modules.Scar.Protocol {
    /// <summary> Represents the &lt;scar&gt; command element. </summary>
    public class XScarCommand : XFragment<XScarCommand> {
        /// <summary>
        /// Not read anywhere here; the order lists TLS, compression, SASL, then binding, matching
        /// the stages a stream negotiates in sequence.
        /// </summary>
        [UsedImplicitly]
        private static readonly XName[] ElementOrder = {XStarttls.XName, XCompress.XName, XSaslAuth.XName, XBind.XName};
        /// <summary>
        /// An attribute name with no namespace, so the sender is stored as a plain from attribute
        /// rather than a child element.
        /// </summary>
        private static readonly XName FromName = "from";
        /// <summary> The element name. </summary>
        public static readonly XName XName = XScarNames.Namespace.GetName("scar");

        /// <summary> Creates an empty command. </summary>
        public XScarCommand() {}

        /// <summary> Casts an element to a command. </summary>
        public static explicit operator XScarCommand(XElement value) => Cast(value);

        /// <summary> The resource binding request. </summary>
        public XBind Bind {
            // Each child property is looked up by its element type, so a command holds at most one
            // of each request.
            get => Get<XBind>();
            set => Set(value);
        }
        /// <summary> The compression request. </summary>
        public XCompress Compress {
            get => Get<XCompress>();
            set => Set(value);
        }
        /// <summary> The sender. </summary>
        public XId From {
            // Reads the sender from the from attribute; the other properties read child elements.
            get => Get<XId>(FromName);
            set => Set(FromName, value);
        }
        /// <summary> The SASL authentication request. </summary>
        public XSaslAuth SaslAuth {
            get => Get<XSaslAuth>();
            set => Set(value);
        }
        /// <summary> The TLS start request. </summary>
        public XStarttls Starttls {
            get => Get<XStarttls>();
            set => Set(value);
        }
    }

    /// <summary> Represents the &lt;scar&gt; feature element. </summary>
    public class XScarFeature : XFragment<XScarFeature> {
        /// <summary>
        /// Parallels the command's order but lists the compression and mechanisms features in place
        /// of the compress and auth requests.
        /// </summary>
        [UsedImplicitly]
        private static readonly XName[] ElementOrder = {XStarttls.XName, XCompression.XName, XSaslMechanisms.XName, XBind.XName};
        /// <summary> The element name. </summary>
        public static readonly XName XName = XScarNames.Namespace.GetName("scar");

        /// <summary> Creates an empty feature. </summary>
        public XScarFeature() {}

        /// <summary> Casts an element to a feature. </summary>
        public static explicit operator XScarFeature(XElement value) => Cast(value);

        /// <summary> The resource binding feature. </summary>
        public XBind Bind {
            // The feature reuses the bind element type that the command also carries.
            get => Get<XBind>();
            set => Set(value);
        }
        /// <summary> The compression feature. </summary>
        public XCompression Compression {
            get => Get<XCompression>();
            set => Set(value);
        }
        /// <summary> The SASL mechanisms feature. </summary>
        public XSaslMechanisms SaslMechanisms {
            get => Get<XSaslMechanisms>();
            set => Set(value);
        }
        /// <summary> The TLS start feature. </summary>
        public XStarttls Starttls {
            get => Get<XStarttls>();
            set => Set(value);
        }
    }

    /// <summary> Provides the names of the scar schema. </summary>
    public static class XScarNames {
        /// <summary> The schema namespace. </summary>
        public static readonly XNamespace Namespace = "intrinsic:x:scar";
    }
}
