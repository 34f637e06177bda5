/*
 * Models a subscription element in the main pubsub namespace, as opposed to the event namespace
 * used by the event subscription type. It carries service, node, subscriber, subscription id,
 * version and tags, and it checks that the addressing fields are present. ToPubsub or the explicit
 * conversion wraps it in an XPubsub.
 */
using System.Xml.Linq;
using SolteLio.Messaging.Modules.Tags.Protocol;

namespace SolteLio.Messaging.Modules.PublishSubscribe.Protocol
{
	public class XPubsubSubscription : XFragment<XPubsubSubscription>
	{
		public const string JName = "pubsub_subscription";

		private static readonly XName ServiceIdName = "service";
		private static readonly XName NodeIdName = "node";
		/// <summary>
		/// The Id property is stored under subid, not id.
		/// </summary>
		private static readonly XName IdName = "subid";
		private static readonly XName SubscriberIdName = "jid";
		private static readonly XName VersionName = "ver";

		public static readonly XName XName = XPubsubNames.Namespace.GetName("subscription");

		public static explicit operator XPubsubSubscription(XElement value) => Cast(value);

		/// <summary>
		/// Null converts to null; otherwise behaves like ToPubsub.
		/// </summary>
		public static explicit operator XPubsub(XPubsubSubscription value) => value == null ? null : new XPubsub { Subscription = value };

		public XServerId ServiceId
		{
			get { return Get<XServerId>(ServiceIdName); }
			set { Set(ServiceIdName, value); }
		}

		public XStringId NodeId
		{
			get { return Get<XStringId>(NodeIdName); }
			set { Set(NodeIdName, value); }
		}

		public XAccountId SubscriberId
		{
			get { return Get<XAccountId>(SubscriberIdName); }
			set { Set(SubscriberIdName, value); }
		}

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

		public XTags Tags
		{
			get { return Get<XTags>(); }
			set { Set(value); }
		}

		/// <summary>
		/// Service, node and subscriber are required; subscription id, version and tags may be
		/// absent.
		/// </summary>
		public override void ArgumentValidate(string context)
		{
			Argument.IsNotNull(nameof(ServiceId), ServiceId);
			Argument.IsNotNull(nameof(NodeId), NodeId);
			Argument.IsNotNull(nameof(SubscriberId), SubscriberId);
		}

		public XPubsub ToPubsub()
		{
			return new XPubsub
			{
				Subscription = this
			};
		}
	}
}
