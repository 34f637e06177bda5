/*
 * Wraps the "synchronize" element of the pubsub event namespace, exposing its node value and the
 * ids of its item children, and converts to an XPubsubEvent whose Synchronize is this fragment.
 */
namespace SolteLio.Messaging.Modules.PublishSubscribe.Protocol.Events
{
    using System.Collections.Generic;
    using System.Linq;
    using System.Xml.Linq;

    using Xml.Linq;

    public class XPubsubEventSynchronize : XFragment<XPubsubEventSynchronize>
    {
        public static explicit operator XPubsubEventSynchronize(XElement value)
        {
            return XFragment<XPubsubEventSynchronize>.Cast(value);
        }

        public static explicit operator XPubsubEvent(XPubsubEventSynchronize value)
        {
            // A null fragment yields a null event instead of throwing.
            return value?.ToEvent();
        }

        public IEnumerable<XStringId> ItemIds
        {
            get
            {
                // Deferred query: child elements are read when the result is enumerated, not when
                // the getter runs, so later changes to the element show up.
                return Element.Elements(ItemIdsName).Select(x => (XPubsubEventItem)x).Select(x => x.Id);
            }

            set
            {
                // Replaces the content with one new XPubsubEventItem element per id.
                Element.Replace(value?.Select(x => (XElement)new XPubsubEventItem { Id = x }));
            }
        }

        public XStringId NodeId
        {
            get { return Get<XStringId>(NodeIdName); }
            set { Set(NodeIdName, value); }
        }

        private static readonly XName ItemIdsName = XPubsubEventItem.XName;
        private static readonly XName NodeIdName = "node";

        public static readonly XName XName = XPubsubNames.EventNamespace.GetName("synchronize");

        public XPubsubEvent ToEvent()
        {
            return new XPubsubEvent { Synchronize = this };
        }
    }
}
