/*
 * Models the subscription child of an event: node, subscription id, subscriber account, version
 * and an optional expiry. ToEvent and the explicit conversion wrap it in a new event, which takes
 * its node id from here; null converts to null.
 */
using System;
using System.Xml.Linq;

namespace SolteLio.Messaging.Modules.PublishSubscribe.Protocol.Events
{
	public class XPubsubEventSubscription : XFragment<XPubsubEventSubscription>
	{
		private static readonly XName ExpiryName = "expiry";
		/// <summary>
		/// The Id property is stored under subid, not id.
		/// </summary>
		private static readonly XName IdName = "subid";
		private static readonly XName NodeIdName = "node";
		private static readonly XName SubscriberIdName = "jid";
		private static readonly XName VersionName = "ver";

		public static readonly XName XName = XPubsubNames.EventNamespace.GetName("subscription");

		public static explicit operator XPubsubEventSubscription(XElement value) => Cast(value);
		public static explicit operator XPubsubEvent(XPubsubEventSubscription value) => value?.ToEvent();
		
		/// <summary>
		/// Typed as nullable so that a subscription without an expiry can be represented.
		/// </summary>
		public DateTimeOffset? Expiry
		{
			get { return Get<DateTimeOffset?>(ExpiryName); }
			set { Set(ExpiryName, value); }
		}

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

		public XAccountId SubscriberId
		{
			get { return Get<XAccountId>(SubscriberIdName); }
			set { Set(SubscriberIdName, value); }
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
				Subscription = this
			};
		}
	}
}
