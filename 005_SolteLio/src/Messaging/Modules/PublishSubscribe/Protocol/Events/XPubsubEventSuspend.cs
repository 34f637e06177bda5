/*
 * Models the suspend child of an event, carrying a node id and a version. ToEvent wraps it in a
 * new event, whose Suspend setter copies the node id onto the event's node attribute.
 */
using System.Xml.Linq;

namespace SolteLio.Messaging.Modules.PublishSubscribe.Protocol.Events
{
	public class XPubsubEventSuspend : XFragment<XPubsubEventSuspend>
	{
		private static readonly XName NodeIdName = "node";
		private static readonly XName VersionName = "ver";

		public static readonly XName XName = XPubsubNames.EventNamespace.GetName("suspend");

		public static explicit operator XPubsubEventSuspend(XElement value) => Cast(value);
		
		public XStringId NodeId
		{
			get { return Get<XStringId>(NodeIdName); }
			set { Set(NodeIdName, value); }
		}

		public string Version
		{
			get { return Get<string>(VersionName); }
			set { Set(VersionName, value); }
		}
		
		public XPubsubEvent ToEvent()
		{
			return new XPubsubEvent
			{
				Suspend = this
			};
		}
	}
}
