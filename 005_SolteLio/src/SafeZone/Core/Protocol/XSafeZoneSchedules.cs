/*
 * Wraps a list of schedule elements for one safezone and makes the wrapper enumerable. Each
 * enumeration reads the current child elements, so schedules added later are included.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using SolteLio.Messaging;

namespace SolteLio.SafeZone.Core.Protocol
{
	public class XSafeZoneSchedules : XFragment<XSafeZoneSchedules>, IEnumerable<XSafeZoneSchedule>
	{
		private static readonly XName SafeZoneIdName = "safezone";
		public static readonly XName XName = XSafeZoneNames.Namespace.GetName("schedules");

		public static explicit operator XSafeZoneSchedules(XElement value)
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

		public IEnumerable<XSafeZoneSchedule> Schedules
		{
			get
			{
				return GetAll<XSafeZoneSchedule>();
			}
			set
			{
				Set(value);
			}
		}

		/// <summary>
		/// Null is ignored. A schedule is inserted after the last one so the order follows the
		/// calls, and the first schedule goes in through the Schedules setter.
		/// </summary>
		public void Add(XSafeZoneSchedule value)
		{
			if (value == null) return;
			var last = Schedules.LastOrDefault();
			if (last != null)
				last.Element.AddAfterSelf(value.Element);
			else
				Schedules = new[] { value };
		}

		IEnumerator IEnumerable.GetEnumerator()
		{
			return GetEnumerator();
		}

		public IEnumerator<XSafeZoneSchedule> GetEnumerator()
		{
			return Schedules.GetEnumerator();
		}
	}
}
