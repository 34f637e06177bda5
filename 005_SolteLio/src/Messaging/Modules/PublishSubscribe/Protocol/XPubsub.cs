/*
 * Wraps the pubsub element and exposes each known child as a typed property. Each property reads
 * its child through Get and writes it through Set, and each child has an Is* check that tests for
 * that element by name. The Items and RsmSet setters work as a pair, each also passing the other's
 * current value when it writes.
 */
using System;
using System.Xml.Linq;
using SolteLio.Annotations;
using SolteLio.Messaging.Modules.ResultSetManagement.Protocol;
using SolteLio.Xml.Linq;

namespace SolteLio.Messaging.Modules.PublishSubscribe.Protocol
{
    public class XPubsub : XFragment<XPubsub>
    {
        [NotNull]
        public new static readonly XName XName = XPubsubNames.Namespace.GetName("pubsub");

        public static explicit operator XPubsub(XElement value)
        {
            return Cast(value);
        }

        /// <summary>
        /// Setting Items passes the current RsmSet along with the new value, so both children are
        /// rewritten together; RsmSet's setter mirrors this by passing the current Items.
        /// </summary>
        public XPubsubItems Items { [CanBeNull] get { return Get<XPubsubItems>(); } [CanBeNull] set { Element.Replace(value, RsmSet); } }
        public XRsmSet RsmSet { [CanBeNull] get { return Get<XRsmSet>(); } [CanBeNull] set { Element.ReplaceFragments(Items, value); } }
        public bool IsItems => HasElem(XPubsubItems.XName);

        public XPubsubResume Resume { [CanBeNull] get { return Get<XPubsubResume>(); } [CanBeNull] set { Set(value); } }
        public bool IsResume => HasElem(XPubsubResume.XName);

        public XPubsubRetract Retract { [CanBeNull] get { return Get<XPubsubRetract>(); } [CanBeNull] set { Set(value); } }
        public bool IsRetract => HasElem(XPubsubRetract.XName);

        public XPubsubSubscription Subscription { [CanBeNull] get { return Get<XPubsubSubscription>(); } [CanBeNull] set { Set(value); } }
        public bool IsSubscription => HasElem(XPubsubSubscription.XName);

        public XPubsubSuspend Suspend { [CanBeNull] get { return Get<XPubsubSuspend>(); } [CanBeNull] set { Set(value); } }
        public bool IsSuspend => HasElem(XPubsubSuspend.XName);
    }
}
