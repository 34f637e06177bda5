/*
 * Models a suspend element in the main pubsub namespace that names a node and a subscription id,
 * with the id stored under subid. ToPubsub wraps it in a new XPubsub.
 */
using System.Xml.Linq;

namespace SolteLio.Messaging.Modules.PublishSubscribe.Protocol
{
	public class XPubsubSuspend : XFragment<XPubsubSuspend>
	{
		private static readonly XName NodeIdName = "node";
		private static readonly XName SubscriptionIdName = "subid";

		public static readonly XName XName = XPubsubNames.Namespace.GetName("suspend");

		public static explicit operator XPubsubSuspend(XElement value) => Cast(value);

		public XStringId NodeId
		{
			get { return Get<XStringId>(NodeIdName); }
			set { Set(NodeIdName, value); }
		}

		public XStringId SubscriptionId
		{
			get { return Get<XStringId>(SubscriptionIdName); }
			set { Set(SubscriptionIdName, value); }
		}

		public XPubsub ToPubsub()
		{
			return new XPubsub
			{
				Suspend = this
			};
		}
	}
}
