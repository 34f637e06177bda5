/*
 * Wraps a pubsub resume element carrying node, subid and ver attributes. ToPubsub places it inside
 * a new pubsub envelope, which is how the builder methods produce resume requests.
 */
using System;
using System.Xml.Linq;
using SolteLio.Annotations;
using SolteLio.Xml.Linq;

namespace SolteLio.Messaging.Modules.PublishSubscribe.Protocol
{
    public class XPubsubResume : XFragment<XPubsubResume>
    {
        [NotNull]
        public new static readonly XName XName = XPubsubNames.Namespace.GetName("resume");

        [NotNull]
        private static readonly XName NodeIdName = "node";

        [NotNull]
        private static readonly XName SubscriptionIdName = "subid";

        [NotNull]
        private static readonly XName VersionName = "ver";

        public static explicit operator XPubsubResume([NotNull] XElement value)
        {
            return Cast(value);
        }

        [CanBeNull]
        public XStringId NodeId { get { return Get<XStringId>(NodeIdName); } set { Set(NodeIdName, value); } }
        [CanBeNull]
        public XStringId SubscriptionId { get { return Get<XStringId>(SubscriptionIdName); } set { Set(SubscriptionIdName, value); } }

        /// <summary>
        /// Version is the ver attribute; a resume built by ResumeNotify leaves it and both ids
        /// unset.
        /// </summary>
        public string Version { get { return Get<string>(VersionName); } set { Set(VersionName, value); } }

        /// <summary>
        /// Each call creates a new envelope around this same fragment.
        /// </summary>
        public XPubsub ToPubsub()
        {
            return new XPubsub()
            {
                Resume = this
            };
        }
    }
}
