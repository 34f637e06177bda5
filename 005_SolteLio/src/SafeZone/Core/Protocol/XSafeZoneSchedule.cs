/*
 * Describes one safezone schedule as an XML element. Unqualified attributes hold the safezone, id,
 * name, start, end, duration, repeat type and repeat interval. The repeat days are repeated
 * namespaced child elements. Always offers a prebuilt schedule that has only the id "always" set.
 */
using System;
using System.Collections.Generic;
using System.Xml.Linq;
using SolteLio.Annotations;
using SolteLio.Messaging;
using Newtonsoft.Json;
using PostSharp.Patterns.Contracts;

namespace SolteLio.SafeZone.Core.Protocol
{
	public class XSafeZoneSchedule : XFragment<XSafeZoneSchedule>
	{
		private static readonly XName SafeZoneIdName = "safezone";
		private static readonly XName IdName = "id";
		private static readonly XName NameName = "name";
		private static readonly XName StartName = "start";
		private static readonly XName EndName = "end";
		private static readonly XName DurationName = "duration";
		private static readonly XName RepeatName = "repeat";
		private static readonly XName RepeatEveryName = "repeat-every";
		private static readonly XStringId AlwaysId = "always";

		public const string JName = "sz_schedule";
		public static readonly XName XName = XSafeZoneNames.Namespace.GetName("schedule");
		/// <summary>
		/// Uses the schedule element's own namespace, so repeat-days children are qualified, unlike
		/// the plain attribute names above.
		/// </summary>
		private static readonly XName RepeatDaysName = XName.Namespace.GetName("repeat-days");

		[UsedImplicitly]
		private static readonly XName[] ElementOrder = { RepeatDaysName };

		public static explicit operator XSafeZoneSchedule(XElement value)
		{
			return Cast(value);
		}

		/// <summary>
		/// Builds a new instance on each access, so changing the returned schedule leaves later
		/// Always results unaffected.
		/// </summary>
		public static XSafeZoneSchedule Always => new XSafeZoneSchedule {Id = AlwaysId};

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

		public XStringId Id
		{
			get
			{
				return this.Get<XStringId>(IdName);
			}
			set
			{
				this.Set(IdName, value);
			}
		}

		public string Name
		{
			get
			{
				return this.Get<string>(NameName);
			}
			set
			{
				this.Set(NameName, value);
			}
		}

		public DateTimeOffset? Start
		{
			get
			{
				return this.Get<DateTimeOffset?>(StartName);
			}
			set
			{
				this.Set(StartName, value);
			}
		}

		public DateTimeOffset? End
		{
			get
			{
				return this.Get<DateTimeOffset?>(EndName);
			}
			set
			{
				this.Set(EndName, value);
			}
		}

		public TimeSpan? Duration
		{
			get
			{
				return this.Get<TimeSpan?>(DurationName);
			}
			set
			{
				this.Set(DurationName, value);
			}
		}

		/// <summary>
		/// Kept as a free-form string. Nothing here limits it to the values in
		/// XSafeZoneScheduleRepeatTypes.
		/// </summary>
		public string Repeat
		{
			get
			{
				return this.Get<string>(RepeatName);
			}
			set
			{
				this.Set(RepeatName, value);
			}
		}

		public int? RepeatEvery
		{
			get
			{
				return this.Get<int?>(RepeatEveryName);
			}
			set
			{
				this.Set(RepeatEveryName, value);
			}
		}

		/// <summary>
		/// Reads every repeat-days child as a string, so a schedule without them yields an empty
		/// sequence.
		/// </summary>
		public IEnumerable<string> RepeatDays
		{
			get
			{
				return GetAll<string>(RepeatDaysName);
			}
			set
			{
				this.Set(RepeatDaysName, value);
			}
		}
	}
}
