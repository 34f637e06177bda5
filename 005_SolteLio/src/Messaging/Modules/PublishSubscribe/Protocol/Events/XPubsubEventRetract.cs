/*
 * Models the retraction of one item by id, with an optional version. A retraction reaches an event
 * only inside an items container. ToEventItems puts it in a single-retract container for a node,
 * and ToEvent wraps that container, so the event gets the same node id.
 */
using System.Xml.Linq;

namespace SolteLio.Messaging.Modules.PublishSubscribe.Protocol.Events
{
	public class XPubsubEventRetract : XFragment<XPubsubEventRetract>
	{
		private static readonly XName IdName = "id";
		private static readonly XName VersionName = "ver";

		public static readonly XName XName = XPubsubNames.EventNamespace.GetName("retract");

		public static explicit operator XPubsubEventRetract(XElement value) => Cast(value);

		public XStringId Id
		{
			get { return Get<XStringId>(IdName); }
			set { Set(IdName, value); }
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

		public XPubsubEventItems ToEventItems(XStringId nodeId)
		{
			return new XPubsubEventItems
			{
				NodeId = nodeId,
				Retracts = new[] { this }
			};
		}
	}
}
