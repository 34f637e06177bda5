/*
 * Models the resume child of an event, with a node and a version, and supplies builder shortcuts
 * for resume, subscription, suspend and synchronize events. Each Message shortcut first builds the
 * fragment. It then wraps the fragment with ToEvent, which copies the node id onto the event.
 * Finally it wraps the event in a message through ToMessage, with optional to and from.
 */
using System.Collections.Generic;
using System.Xml.Linq;
using SolteLio.Messaging.Stanzas;

namespace SolteLio.Messaging.Modules.PublishSubscribe.Protocol.Events
{
	public class XPubsubEventResume : XFragment<XPubsubEventResume>
	{
		private static readonly XName NodeIdName = "node";
		private static readonly XName VersionName = "ver";

		public static readonly XName XName = XPubsubNames.EventNamespace.GetName("resume");

		public static explicit operator XPubsubEventResume(XElement value) => Cast(value);
		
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
				Resume = this
			};
		}
	}

	public static class XBuilderExtensions
	{
		/// <summary>
		/// Builds a detached fragment; the builder argument only selects the overload and is not
		/// read.
		/// </summary>
		public static XPubsubEventResume Resume(this XBuilder<XPubsubEventResume> builder, XStringId nodeId, string version) =>
			new XPubsubEventResume { NodeId = nodeId, Version = version };

		/// <summary>
		/// Goes through the static Build entry rather than the builder passed in, so the result is
		/// the same whichever builder is used. The to and from arguments default to null and are
		/// passed through unchanged.
		/// </summary>
		public static XMessage ResumeMessage(this XBuilder<XPubsubEventResume> builder, XStringId nodeId, string version, XId to = null, XId from = null) =>
			XPubsubEventResume.Build.Resume(nodeId, version).ToEvent().ToMessage(to, from);

		public static XPubsubEventSubscription Subscription(this XBuilder<XPubsubEventSubscription> builder, XStringId nodeId, XStringId id, XAccountId subscriberId) =>
			new XPubsubEventSubscription { NodeId = nodeId, Id = id, SubscriberId = subscriberId };

		public static XMessage SubscriptionMessage(this XBuilder<XPubsubEventSubscription> builder, XStringId nodeId, XStringId id, XAccountId subscriberId, XId to = null, XId from = null) =>
			XPubsubEventSubscription.Build.Subscription(nodeId, id, subscriberId).ToEvent().ToMessage(to, from);

		public static XPubsubEventSuspend Suspend(this XBuilder<XPubsubEventSuspend> builder, XStringId nodeId) =>
			new XPubsubEventSuspend { NodeId = nodeId };

		public static XMessage SuspendMessage(this XBuilder<XPubsubEventSuspend> builder, XStringId nodeId, XId to = null, XId from = null) =>
			XPubsubEventSuspend.Build.Suspend(nodeId).ToEvent().ToMessage(to, from);

		public static XPubsubEventSynchronize Synchronize(this XBuilder<XPubsubEventSynchronize> builder, XStringId nodeId) =>
			new XPubsubEventSynchronize { NodeId = nodeId };

		/// <summary>
		/// Also sets the item id list; the single-argument form leaves ItemIds unset.
		/// </summary>
		public static XPubsubEventSynchronize Synchronize(this XBuilder<XPubsubEventSynchronize> builder, XStringId nodeId, IEnumerable<XStringId> itemIds) =>
			new XPubsubEventSynchronize { NodeId = nodeId, ItemIds = itemIds };

		public static XMessage SynchronizeMessage(this XBuilder<XPubsubEventSynchronize> builder, XStringId nodeId, XId to = null, XId from = null) =>
			XPubsubEventSynchronize.Build.Synchronize(nodeId).ToEvent().ToMessage(to, from);

		/// <summary>
		/// Differs from the other SynchronizeMessage only by passing the item ids through to the
		/// synchronize fragment.
		/// </summary>
		public static XMessage SynchronizeMessage(this XBuilder<XPubsubEventSynchronize> builder, XStringId nodeId, IEnumerable<XStringId> itemIds, XId to = null, XId from = null) =>
			XPubsubEventSynchronize.Build.Synchronize(nodeId, itemIds).ToEvent().ToMessage(to, from);
	}
}
