/*
 * Models a publish-subscribe event element and moves it into and out of messages. The event
 * carries service, node and version attributes plus a child fragment: items, purge, subscription,
 * resume, suspend or synchronize. Each child setter stores the child and also copies the child's
 * node id onto the event's own node attribute, so NodeId and InnerNodeId agree after setting
 * through these properties. ToMessage wraps the event element in a new message. The extension
 * classes below pull events back out of message streams and filter them by node or by items
 * content.
 */
using System;
using System.Linq;
using System.Reactive.Linq;
using System.Xml.Linq;
using SolteLio.Messaging.Stanzas;
using PostSharp.Patterns.Contracts;

namespace SolteLio.Messaging.Modules.PublishSubscribe.Protocol.Events
{
	public class XPubsubEvent : XFragment<XPubsubEvent>
	{
		public const string JName = "pubsub_event";

		private static readonly XName ServiceIdName = "service";
		private static readonly XName NodeIdName = "node";
		private static readonly XName VersionName = "ver";

		public static readonly XName XName = XPubsubNames.EventNamespace.GetName("event");

		public static explicit operator XPubsubEvent(XElement value) => Cast(value);
		
		public XServerId ServiceId
		{
			get { return Get<XServerId>(ServiceIdName); }
			set { Set(ServiceIdName, value); }
		}

		public XStringId NodeId
		{
			get { return Get<XStringId>(NodeIdName); }
			set { base.Set(NodeIdName, value); }
		}

		/// <summary>
		/// Checks the children in a fixed order and returns the node id of the first one present.
		/// An event holding both items and purge children reports the items node. Returns null when
		/// none of the known children exists.
		/// </summary>
		public XStringId InnerNodeId
		{
			get
			{
				if (IsItems) return Items.NodeId;
				if (IsPurge) return Purge.NodeId;
				if (IsSubscription) return Subscription.NodeId;
				if (IsResume) return Resume.NodeId;
				if (IsSuspend) return Suspend.NodeId;
				if (IsSynchronize) return Synchronize.NodeId;
				return null;
			}
		}

		/// <summary>
		/// Every child setter goes through here: the fragment is stored first, then its node id is
		/// mirrored onto the event. Setting a child to null passes a null node id as well.
		/// </summary>
		private void Set<T>(T fragment, XStringId nodeId) where T : XFragment<T>, new()
		{
			Set(fragment);
			NodeId = nodeId;
		}

		public XPubsubEventItems Items
		{
			get { return Get<XPubsubEventItems>(); }
			set { Set(value, value?.NodeId); }
		}

		public bool IsItems => HasElem(XPubsubEventItems.XName);

		public XPubsubEventPurge Purge
		{
			get { return Get<XPubsubEventPurge>(); }
			set { Set(value, value?.NodeId); }
		}

		public bool IsPurge => HasElem(XPubsubEventPurge.XName);

		public XPubsubEventResume Resume
		{
			get { return Get<XPubsubEventResume>(); }
			set { Set(value, value?.NodeId); }
		}

		public bool IsResume => HasElem(XPubsubEventResume.XName);

		public XPubsubEventSubscription Subscription
		{
			get { return Get<XPubsubEventSubscription>(); }
			set { Set(value, value?.NodeId); }
		}

		public bool IsSubscription => HasElem(XPubsubEventSubscription.XName);

		public XPubsubEventSuspend Suspend
		{
			get { return Get<XPubsubEventSuspend>(); }
			set { Set(value, value?.NodeId); }
		}

		public bool IsSuspend => HasElem(XPubsubEventSuspend.XName);

		public XPubsubEventSynchronize Synchronize
		{
			get { return Get<XPubsubEventSynchronize>(); }
			set { Set(value, value?.NodeId); }
		}

		public bool IsSynchronize => HasElem(XPubsubEventSynchronize.XName);

		public string Version
		{
			get { return Get<string>(VersionName); }
			set { base.Set(VersionName, value); }
		}

		/// <summary>
		/// Reads the first child element of any name, or null when the event has no children. The
		/// setter passes a one-element array to the base Set.
		/// </summary>
		public XElement Content
		{
			get { return Element.Elements().FirstOrDefault(); }
			set { Set(new[] { value }); }
		}

		/// <summary>
		/// Builds a message addressed to 'to', with a newly constructed id and the event element as
		/// its only extra element; no sender is set.
		/// </summary>
		public XMessage ToMessage(XId to)
		{
			return new XMessage
			{
				Id = new XStringId(),
				To = to,
				OtherElements = new[] { Element }
			};
		}

		/// <summary>
		/// Same as the other overload but also sets the sender. The builder shortcuts call this
		/// overload even when from is null.
		/// </summary>
		public XMessage ToMessage(XId to, XId from)
		{
			return new XMessage
			{
				Id = new XStringId(),
				To = to,
				From = from,
				OtherElements = new[] { Element }
			};
		}

		/// <summary>
		/// Requires service, node and version; the child fragment itself is not checked.
		/// </summary>
		public override void ArgumentValidate(string context)
		{
			Argument.IsNotNull(nameof(ServiceId), ServiceId);
			Argument.IsNotNull(nameof(NodeId), NodeId);
			Argument.IsNotNull(nameof(Version), Version);
		}
	}

	public static class IObservableExtensions
	{
		/// <summary>
		/// Matches on the event's own node attribute, not InnerNodeId. Events built through the
		/// child setters still match, because those setters copy the child's node id onto the
		/// event.
		/// </summary>
		public static IObservable<XPubsubEvent> OnNode([NotNull] this IObservable<XPubsubEvent> observable, XStringId nodeId) =>
			observable.Where(x => x.NodeId == nodeId);

		/// <summary>
		/// Keeps only messages that carry an event element and projects each one to that event. The
		/// lookup runs once in the filter and again in the projection.
		/// </summary>
		public static IObservable<XPubsubEvent> OnPubsubEvent([NotNull] this IObservable<XMessage> observable) =>
		observable.Where(x => x.HasPubsubEvent()).Select(x => x.GetPubsubEvent());

		public static IObservable<XPubsubEventItems> OnItems([NotNull] this IObservable<XPubsubEvent> observable) =>
			observable.Where(x => x.IsItems).Select(x => x.Items);
	}

	//required extentions to handle pubsub event messages
	public static class XMessageExtensions
	{
		/// <summary>
		/// Takes the first extra element whose name matches the event name and casts it through the
		/// explicit operator. HasPubsubEvent tests that same result against null.
		/// </summary>
		public static XPubsubEvent GetPubsubEvent([NotNull] this XMessage message) =>
			(XPubsubEvent)message.OtherElements.FirstOrDefault(x => x.Name == XPubsubEvent.XName);

		public static bool HasPubsubEvent([NotNull] this XMessage message) => message.GetPubsubEvent() != null;
	}
}
