/*
 * Wraps the pubsub items element: an ordered list of item children plus node and subid attributes,
 * and it enumerates as its items. Add appends after the last existing item. The conversion methods
 * either wrap this element in a pubsub envelope, optionally with a result-set, or rebuild it as an
 * event items element.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using SolteLio.Annotations;
using SolteLio.Messaging.Modules.PublishSubscribe.Protocol.Events;
using SolteLio.Messaging.Modules.ResultSetManagement.Protocol;
using SolteLio.Xml.Linq;

namespace SolteLio.Messaging.Modules.PublishSubscribe.Protocol
{
    public class XPubsubItems : XFragment<XPubsubItems>, IEnumerable<XPubsubItem>
    {
        [NotNull]
        public new static readonly XName XName = XPubsubNames.Namespace.GetName("items");

        [NotNull]
        private static readonly XName NodeIdName = "node";

        [NotNull]
        private static readonly XName SubscriptionIdName = "subid";

        public static explicit operator XPubsubItems([NotNull] XElement value)
        {
            return Cast(value);
        }

        /// <summary>
        /// A null argument yields null instead of throwing.
        /// </summary>
        public static explicit operator XPubsub([NotNull] XPubsubItems value)
        {
            return value?.ToPubsub();
        }

        public static explicit operator XPubsubEventItems([NotNull] XPubsubItems value)
        {
            return value?.ToEventItems();
        }

        [NotNull]
        public IEnumerable<XPubsubItem> Items { get { return GetAll<XPubsubItem>(); } set { Set<XPubsubItem>(value); } }
        [CanBeNull]
        public XStringId NodeId { get { return Get<XStringId>(NodeIdName); } set { Set(NodeIdName, value); } }
        [CanBeNull]
        public XStringId SubscriptionId { get { return Get<XStringId>(SubscriptionIdName); } set { Set(SubscriptionIdName, value); } }


        /// <summary>
        /// A null item is ignored. When items exist, the new one is inserted directly after the
        /// last item element, so list order holds without rewriting the others; with no items yet,
        /// the Items setter creates the list as a one-element sequence.
        /// </summary>
        public void Add([CanBeNull] XPubsubItem value)
        {
            if (value == null)
                return;

            var last = Items.LastOrDefault();
            if (last != null)
            {
                last.Element.AddAfterSelf((XElement)value);
                return;
            }

            Items = new[] { value };
        }

        [NotNull]
        public XPubsubEventItems ToEventItems()
        {
            // Each item is converted to its event form and only the node id is carried over; the
            // subscription id is not copied.
            return new XPubsubEventItems
            {
                Items = Items.Select(x => x.ToEventItem()),
                NodeId = NodeId,
            };
        }

        [NotNull]
        public XPubsub ToPubsub()
        {
            return new XPubsub()
            {
                Items = this
            };
        }

        [NotNull]
        public XPubsub ToPubsub([CanBeNull] XRsmSet rsmSet)
        {
            return new XPubsub()
            {
                Items = this,
                RsmSet = rsmSet,
            };
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        public IEnumerator<XPubsubItem> GetEnumerator()
        {
            return Items.GetEnumerator();
        }
    }
}
