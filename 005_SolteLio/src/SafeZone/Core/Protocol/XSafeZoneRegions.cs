/*
 * Wraps a list of region elements for one safezone and makes the wrapper enumerable over them.
 * Regions are read from the child elements on each enumeration, so anything added later is seen.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using SolteLio.Messaging;
using SolteLio.SafeZone.Core.Domain;

namespace SolteLio.SafeZone.Core.Protocol
{
	public class XSafeZoneRegions : XFragment<XSafeZoneRegions>, IEnumerable<XSafeZoneRegion>
	{
		private static readonly XName SafeZoneIdName = "safezone";
		public static readonly XName XName = XSafeZoneNames.Namespace.GetName("regions");

		public static explicit operator XSafeZoneRegions(XElement value)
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

		public IEnumerable<XSafeZoneRegion> Regions
		{
			get
			{
				return GetAll<XSafeZoneRegion>();
			}
			set
			{
				Set(value);
			}
		}

		/// <summary>
		/// Null is ignored. A region is placed right after the last existing region, so document
		/// order keeps insertion order. When the list is empty, the Regions setter writes the first
		/// one.
		/// </summary>
		public void Add(XSafeZoneRegion value)
		{
			if (value == null) return;
			var last = Regions.LastOrDefault();
			if (last != null)
				last.Element.AddAfterSelf(value.Element);
			else
				Regions = new[] { value };
		}

		IEnumerator IEnumerable.GetEnumerator()
		{
			return GetEnumerator();
		}

		public IEnumerator<XSafeZoneRegion> GetEnumerator()
		{
			return Regions.GetEnumerator();
		}
	}
}
