/*
 * Wraps a pubsub item element as a typed fragment: service, node, publisher, id and version are
 * read and written as named values, the payload is an arbitrary child element, and tags are held
 * as a separate child. Validation requires service, node, publisher and payload, and the To*
 * methods turn the item into the event, retract and items-list shapes used by other pubsub
 * messages.
 */
using System.Xml.Linq;
using SolteLio.Annotations;
using SolteLio.Json;
using SolteLio.Messaging.Modules.PublishSubscribe.Protocol.Events;
using SolteLio.Messaging.Modules.Tags.Protocol;
using SolteLio.Net;
using SolteLio.Xml.Linq;
using Newtonsoft.Json;

namespace SolteLio.Messaging.Modules.PublishSubscribe.Protocol
{
    public class XPubsubItem : XFragment<XPubsubItem>
    {
        #region Operators

        /// <summary>
        /// Reads an element as an item through the base Cast.
        /// </summary>
        public static explicit operator XPubsubItem(XElement value)
        {
            return Cast(value);
        }

        /// <summary>
        /// A null item yields null; otherwise this is ToEventItem() without a publisher.
        /// </summary>
        public static explicit operator XPubsubEventItem(XPubsubItem value)
        {
            return value?.ToEventItem();
        }

        #endregion

        #region Properties

        public XServerId ServiceId
        {
            get
            {
                return Get<XServerId>(ServiceIdName);
            }
            set
            {
                Set(ServiceIdName, value);
            }
        }

        public XStringId NodeId
        {
            get
            {
                return Get<XStringId>(NodeIdName);
            }
            set
            {
                Set(NodeIdName, value);
            }
        }

        public XBareId PublisherId
        {
            get
            {
                return Get<XBareId>(PublisherIdName);
            }
            set
            {
                Set(PublisherIdName, value);
            }
        }

        public XStringId Id
        {
            get
            {
                return Get<XStringId>(IdName);
            }
            set
            {
                Set(IdName, value);
            }
        }

        [JsonProperty("payload")]
        public XElement Payload
        {
            get
            {
                // Passes both the pubsub and tags namespaces to GetOther, so the payload is not
                // looked up by a fixed element name.
                return GetOther(XPubsubNames.Namespace, XTagNames.Namespace);
            }
            set
            {
                // Stored under the pubsub namespace's Other() name, the same slot listed first in
                // ElementOrder.
                Set(XPubsubNames.Namespace.Other(), value);
            }
        }

        public XTags Tags
        {
            get
            {
                return Get<XTags>();
            }
            set
            {
                Set(value);
            }
        }

        public string Version
        {
            get
            {
                return Get<string>(VersionName);
            }
            set
            {
                Set(VersionName, value);
            }
        }

        #endregion

        #region Overrides

        /// <summary>
        /// Only these four are required; Id, Version and Tags may be null, and context is not used.
        /// </summary>
        public override void ArgumentValidate(string context)
        {
            Argument.IsNotNull("ServiceId", ServiceId);
            Argument.IsNotNull("NodeId", NodeId);
            Argument.IsNotNull("PublisherId", PublisherId);

            Argument.IsNotNull("Payload", Payload);
        }

        #endregion

        #region Methods

        /// <summary>
        /// PublisherId, service and node are not copied.
        /// </summary>
        public XPubsubEventItem ToEventItem()
        {
            return new XPubsubEventItem
            {
                Payload = Payload,
                Tags = Tags,
                Id = Id,
                Version = Version
            };
        }

        /// <summary>
        /// PublisherId comes from the argument, not from this item's own PublisherId.
        /// </summary>
        public XPubsubEventItem ToEventItem(XBareId publisherId)
        {
            return new XPubsubEventItem
            {
                Payload = Payload,
                Tags = Tags,
                Id = Id,
                PublisherId = publisherId,
                Version = Version
            };
        }

        /// <summary>
        /// Only id and version go into the retract; payload and tags are dropped.
        /// </summary>
        public XPubsubEventRetract ToEventRetract()
        {
            return new XPubsubEventRetract
            {
                Id = Id,
                Version = Version
            };
        }

        /// <summary>
        /// Wraps this item in a one-element list under the given node, which need not equal this
        /// item's NodeId.
        /// </summary>
        public XPubsubItems ToItems(XStringId nodeId)
        {
            return new XPubsubItems
            {
                NodeId = nodeId,
                Items = new[] {this}
            };
        }

        #endregion

        #region Fields

        /// <summary>
        /// Puts the payload slot ahead of the tags element.
        /// </summary>
        [UsedImplicitly]
        private static readonly XName[] ElementOrder = { XPubsubNames.Namespace.Other(), XTags.XName };

        public const string JName = "pubsub_item";
        public static readonly XName XName = XPubsubNames.Namespace.GetName("item");

        /// <summary>
        /// Created from plain strings, so these names have no namespace.
        /// </summary>
        private static readonly XName ServiceIdName = "service";
        private static readonly XName NodeIdName = "node";
        private static readonly XName PublisherIdName = "publisher";
        private static readonly XName IdName = "id";
        private static readonly XName VersionName = "ver";

        #endregion
    }
}
