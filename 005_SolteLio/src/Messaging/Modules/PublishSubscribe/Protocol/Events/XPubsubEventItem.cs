/*
 * Models one published item inside an event: its id, node, publisher, version, an optional tag set
 * and a payload element. ToEventItems wraps the item in a single-item items container for a node.
 * ToEvent wraps that container in an event, whose Items setter copies the node id onto the event.
 */
using System.Xml.Linq;
using SolteLio.Annotations;
using SolteLio.Messaging.Modules.Tags.Protocol;
using SolteLio.Xml.Linq;

namespace SolteLio.Messaging.Modules.PublishSubscribe.Protocol.Events
{
	public class XPubsubEventItem : XFragment<XPubsubEventItem>
	{
		private static readonly XName IdName = "id";
		private static readonly XName NodeIdName = "node";
		private static readonly XName PublisherIdName = "publisher";
		private static readonly XName VersionName = "ver";

		/// <summary>
		/// Lists the payload ahead of the tags; nothing in this class reads it directly.
		/// </summary>
		[UsedImplicitly]
		private static readonly XName[] ElementOrder =
		{
			XPubsubNames.Namespace.Other(),
			XTags.XName
		};

		public static readonly XName XName = XPubsubNames.EventNamespace.GetName("item");

		public static explicit operator XPubsubEventItem(XElement value) => Cast(value);

		public XStringId Id
		{
			get { return Get<XStringId>(IdName); }
			set { Set(IdName, value); }
		}

		public XStringId NodeId
		{
			get { return Get<XStringId>(NodeIdName); }
			set { Set(NodeIdName, value); }
		}

		/// <summary>
		/// The payload is any child in the pubsub namespace rather than a fixed element name. It is
		/// read through GetOther and written under that namespace's Other() name.
		/// </summary>
		public XElement Payload
		{
			get { return GetOther(XPubsubNames.Namespace); }
			set { Set(XPubsubNames.Namespace.Other(), value); }
		}

		public XBareId PublisherId
		{
			get { return Get<XBareId>(PublisherIdName); }
			set { Set(PublisherIdName, value); }
		}

		public XTags Tags
		{
			get { return Get<XTags>(); }
			set { Set(value); }
		}

		public string Version
		{
			get { return Get<string>(VersionName); }
			set { Set(VersionName, value); }
		}

		public XPubsubEvent ToEvent(XStringId nodeId)
		{
			return new XPubsubEvent
			{
				Items = ToEventItems(nodeId)
			};
		}

		/// <summary>
		/// Same as the single-argument form, but also stamps the version on the event rather than
		/// on the item.
		/// </summary>
		public XPubsubEvent ToEvent(XStringId nodeId, string version)
		{
			return new XPubsubEvent
			{
				Items = ToEventItems(nodeId),
				Version = version
			};
		}

		public XPubsubEventItems ToEventItems(XStringId nodeId)
		{
			return new XPubsubEventItems
			{
				NodeId = nodeId,
				Items = new[] { this }
			};
		}
	}
}
