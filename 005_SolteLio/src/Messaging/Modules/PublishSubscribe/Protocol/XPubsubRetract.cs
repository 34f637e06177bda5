/*
 * Wraps a pubsub retract element that names one item to withdraw from a node, with an optional
 * notify flag. It converts either to a pubsub request envelope or to event form. The event path
 * reduces the retract to an event items element that lists the item's retract entry under the same
 * node id.
 */
using System.Xml.Linq;
using SolteLio.Annotations;
using SolteLio.Messaging.Modules.PublishSubscribe.Protocol.Events;
using SolteLio.Xml.Linq;

namespace SolteLio.Messaging.Modules.PublishSubscribe.Protocol
{
    public class XPubsubRetract : XFragment<XPubsubRetract>
    {
        [NotNull]
        public new static readonly XName XName = XPubsubNames.Namespace.GetName("retract");

        /// <summary>
        /// Declares item as the only child in the element order; this file does not read it.
        /// </summary>
        [NotNull, UsedImplicitly]
        private static readonly XName[] ElementOrder = new XName[]
        {
            XPubsubItem.XName,
        };

        [NotNull]
        private static readonly XName NodeIdName = "node";

        [NotNull]
        private static readonly XName NotifyName = "notify";

        public static explicit operator XPubsubRetract([NotNull] XElement value)
        {
            return Cast(value);
        }

        [CanBeNull]
        public XPubsubItem Item { get { return Get<XPubsubItem>(); } set { Set(value); } }
        [CanBeNull]
        public XStringId NodeId { get { return Get<XStringId>(NodeIdName); } set { Set(NodeIdName, value); } }
        [CanBeNull]
        public bool? Notify { get { return Get<bool?>(NotifyName); } set { Set(NotifyName, value); } }

        [NotNull]
        public XPubsub ToPubsub()
        {
            return new XPubsub
            {
                Retract = this,
            };
        }

        [NotNull]
        public XPubsubEvent ToPubsubEvent()
        {
            return new XPubsubEvent()
            {
                Items = ToPubsubEventItems(),
            };
        }

        [NotNull]
        public XPubsubEventItems ToPubsubEventItems()
        {
            // With no Item, Retracts is set to null rather than to an empty array; Notify is not
            // carried into the event.
            var item = Item;

            return new XPubsubEventItems
            {
                Retracts = (item == null)
                    ? null
                    : new[] { item.ToEventRetract() },
                NodeId = NodeId,
            };
        }
    }
}
