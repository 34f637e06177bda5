/*
 * Holds a node's published items and retractions and lets callers enumerate or append either kind.
 * The class is enumerable twice over: foreach yields items through the public GetEnumerator, while
 * retracts come only through the explicit interface. Add keeps document order by inserting after
 * the last existing entry of the same kind.
 */
using System.Collections;
using System.Collections.Generic;
using System.Collections.Immutable;
using System.Linq;
using System.Xml.Linq;
using SolteLio.Linq;
using SolteLio.Xml.Linq;

namespace SolteLio.Messaging.Modules.PublishSubscribe.Protocol.Events
{
	public class XPubsubEventItems : XFragment<XPubsubEventItems>, IEnumerable<XPubsubEventItem>, IEnumerable<XPubsubEventRetract>
	{
		private static readonly XName NodeIdName = "node";

		public static readonly XName XName = XPubsubNames.EventNamespace.GetName("items");

		public static explicit operator XPubsubEventItems(XElement value) => Cast(value);
		/// <summary>
		/// Null maps to null. Otherwise the container is wrapped by ToEvent, which also copies its
		/// node id onto the event.
		/// </summary>
		public static explicit operator XPubsubEvent(XPubsubEventItems value) => value?.ToEvent();

		public bool IsItems => !Items.IsEmpty();

		public bool IsRetracts => !Retracts.IsEmpty();

		public IEnumerable<XPubsubEventItem> Items
		{
			get { return GetAll<XPubsubEventItem>(); }
			set { Set(value); }
		}

		public XStringId NodeId
		{
			get { return Get<XStringId>(NodeIdName); }
			set { Set(NodeIdName, value); }
		}

		/// <summary>
		/// Reads or writes a single retraction, while Retracts handles the whole sequence.
		/// </summary>
		public XPubsubEventRetract Retract
		{
			get { return Get<XPubsubEventRetract>(); }
			set { Set(value); }
		}

		public IEnumerable<XPubsubEventRetract> Retracts
		{
			get { return GetAll<XPubsubEventRetract>(); }
			set { Set(value); }
		}

		/// <summary>
		/// Ignores null. If an item already exists, the new element goes right after the last one;
		/// if none exists, the Items setter creates the first. For example, items a, b followed by
		/// Add(c) gives a, b, c.
		/// </summary>
		public void Add(XPubsubEventItem value)
		{
			if (value == null) return;
			var last = Items.LastOrDefault();
			if (last != null) last.Element.AddAfterSelf(value.Element);
			else Items = new[] {value};
		}

		public void Add(XPubsubEventRetract value)
		{
			if (value == null) return;
			var last = Retracts.LastOrDefault();
			if (last != null) last.Element.AddAfterSelf(value.Element);
			else Retracts = new [] { value };
		}

		public XPubsubEvent ToEvent()
		{
			return new XPubsubEvent
			{
				Items = this
			};
		}

		IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();

		public IEnumerator<XPubsubEventItem> GetEnumerator() => Items.GetEnumerator();

		IEnumerator<XPubsubEventRetract> IEnumerable<XPubsubEventRetract>.GetEnumerator() => Retracts.GetEnumerator();
	}
}
