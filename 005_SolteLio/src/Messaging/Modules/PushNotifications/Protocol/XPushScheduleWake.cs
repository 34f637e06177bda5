using System;
using System.Xml.Linq;
using SolteLio.Annotations;

namespace SolteLio.Messaging.Modules.PushNotifications.Protocol
{
	/// <summary>
	/// Asks the server to wake a device with a push at a time; the answer carries the id of the
	/// schedule, and a request without a time cancels that schedule.
	/// </summary>
	public class XPushScheduleWake : XFragment<XPushScheduleWake>
	{
		private static readonly XName ScheduleIdName = "schedule";
		private static readonly XName WakeAtName = "wake-at";
		private static readonly XName WakeIdName = "wake";

		[UsedImplicitly]
		private static readonly XName[] ElementOrder = { XPushDeviceId.XName };

		public static readonly XName XName = XPushNames.Namespace.GetName("schedule-wake");

		public static explicit operator XPushScheduleWake(XElement value) => Cast(value);

		public XPushDeviceId DeviceId
		{
			get => Get<XPushDeviceId>();
			set => Set(value);
		}

		public string ScheduleId
		{
			get => Get<string>(ScheduleIdName);
			set => Set(ScheduleIdName, value);
		}

		public DateTimeOffset? WakeAt
		{
			get => Get<DateTimeOffset?>(WakeAtName);
			set => Set(WakeAtName, value);
		}

		public XStringId WakeId
		{
			get => Get<XStringId>(WakeIdName);
			set => Set(WakeIdName, value);
		}
	}
}
