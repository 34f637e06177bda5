/*
 * Wraps a pubsub node element that identifies a node by service and id attributes, with an
 * optional version string and disabled flag; validation requires both identifiers.
 */
using System;
using System.Xml.Linq;
using SolteLio.Annotations;
using SolteLio.Xml.Linq;

namespace SolteLio.Messaging.Modules.PublishSubscribe.Protocol
{
    public class XPubsubNode : XFragment<XPubsubNode>
    {
        [NotNull]
        public const string JName = "pubsub_node";

        [NotNull]
        public new static readonly XName XName = XPubsubNames.Namespace.GetName("node");

        [NotNull]
        private static readonly XName ServiceIdName = "service";
        [NotNull]
        private static readonly XName IdName = "id";
        /// <summary>
        /// Attribute names are unqualified, so unlike the element name they belong to no namespace.
        /// </summary>
        [NotNull]
        private static readonly XName VersionName = "ver";
        [NotNull]
        private static readonly XName IsDisabledName = "disabled";

        public static explicit operator XPubsubNode([NotNull] XElement value)
        {
            return Cast(value);
        }

        [CanBeNull]
        public XServerId ServiceId { get { return Get<XServerId>(ServiceIdName); } set { Set(ServiceIdName, value); } }
        [CanBeNull]
        public XStringId Id { get { return Get<XStringId>(IdName); } set { Set(IdName, value); } }
        [CanBeNull]
        public string Version { get { return Get<string>(VersionName); } set { Set(VersionName, value); } }
        /// <summary>
        /// A missing disabled attribute reads as null, which is distinct from false.
        /// </summary>
        [CanBeNull]
        public bool? IsDisabled { get { return Get<bool?>(IsDisabledName); } set { Set(IsDisabledName, value); } }

        /// <summary>
        /// Rejects a null ServiceId or Id through Argument.IsNotNull; Version and IsDisabled may be
        /// absent, and the context argument is not used.
        /// </summary>
        public override void ArgumentValidate(string context)
        {
            Argument.IsNotNull(nameof(ServiceId), ServiceId);
            Argument.IsNotNull(nameof(Id), Id);
        }
    }
}
