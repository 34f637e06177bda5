/*
 * Models the purge child of an event, which carries only a node id. ToEvent and the explicit
 * conversion wrap it in a new event; null converts to null.
 */
using System.Xml.Linq;

namespace SolteLio.Messaging.Modules.PublishSubscribe.Protocol.Events
{
	public class XPubsubEventPurge : XFragment<XPubsubEventPurge>
	{
		private static readonly XName NodeIdName = "node";

		public static readonly XName XName = XPubsubNames.EventNamespace.GetName("purge");

		public static explicit operator XPubsubEventPurge(XElement value) => Cast(value);
		public static explicit operator XPubsubEvent(XPubsubEventPurge value) => value?.ToEvent();

		public XStringId NodeId
		{
			get { return Get<XStringId>(NodeIdName); }
			set { Set(NodeIdName, value); }
		}

		public XPubsubEvent ToEvent()
		{
			return new XPubsubEvent
			{
				Purge = this
			};
		}
	}
}
