/*
 * Wraps a list of region group elements for one safezone and makes the wrapper enumerable.
 * Enumeration reads the child elements each time, so groups added with Add appear in later loops.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using SolteLio.Messaging;

namespace SolteLio.SafeZone.Core.Protocol
{
	public class XSafeZoneRegionGroups : XFragment<XSafeZoneRegionGroups>, IEnumerable<XSafeZoneRegionGroup>
	{
		private static readonly XName SafeZoneIdName = "safezone";
		public static readonly XName XName = XSafeZoneNames.Namespace.GetName("region-groups");

		public static explicit operator XSafeZoneRegionGroups(XElement value)
		{
			return Cast(value);
		}

		public XServerId SafeZoneId
		{
			get
			{
				return this.Get<XServerId>(SafeZoneIdName);
			}
			set
			{
				this.Set(SafeZoneIdName, value);
			}
		}

		public IEnumerable<XSafeZoneRegionGroup> RegionGroups
		{
			get
			{
				return GetAll<XSafeZoneRegionGroup>();
			}
			set
			{
				Set(value);
			}
		}

		/// <summary>
		/// Null is ignored. New groups go right after the current last group, so document order
		/// follows insertion order. With no groups yet, the property setter writes the first one.
		/// </summary>
		public void Add(XSafeZoneRegionGroup value)
		{
			if (value == null) return;
			var last = RegionGroups.LastOrDefault();
			if (last != null)
				last.Element.AddAfterSelf(value.Element);
			else
				RegionGroups = new[] { value };
		}

		IEnumerator IEnumerable.GetEnumerator()
		{
			return GetEnumerator();
		}

		public IEnumerator<XSafeZoneRegionGroup> GetEnumerator()
		{
			return RegionGroups.GetEnumerator();
		}
	}
}
