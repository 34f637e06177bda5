#region Using Directives

using System.Xml.Linq;
using SolteLio.Annotations;
using SolteLio.Messaging;

#endregion

namespace SolteLio.SafeZone.Notifications.Protocol
{
	#region Class XSafeZoneNotificationDesktopReport

	/// <summary>
	/// A class to represent the desktop notification delivery report.
	/// </summary>
	/// <seealso cref="XSafeZoneNotificationDesktop"/>
	[XFragmentConverter]
	public class XSafeZoneNotificationDesktopReport : XFragment<XSafeZoneNotificationDesktopReport>
	{
		/// <summary>
		/// These counters are unqualified names, shared in spelling with the e-mail report.
		/// </summary>
		private static readonly XName SendFailedName = "send-failed";
		private static readonly XName SendFailedUsersName = "send-failed-users";

		private static readonly XName SentName = "sent";
		private static readonly XName SentUsersName = "sent-users";
		private static readonly XName StatusName = "status";

		/// <summary>
		/// The qualified name of the element.
		/// </summary>
		public static readonly XName XName = XSafeZoneNotificationNames.Namespace.GetName(
			"desktop-report");

		/// <summary>
		/// Cast from an XElement to an XSafeZoneNotificationDesktopReport.
		/// </summary>
		/// <param name="value"></param>
		public static explicit operator XSafeZoneNotificationDesktopReport(
			XElement? value)
		{
			return XFragment<XSafeZoneNotificationDesktopReport>.Cast(value);
		}

		/// <summary>
		/// The number of message deliveries that failed.
		/// </summary>
		public int? SendFailed
		{
			get => Get<int?>(SendFailedName);
			set => Set(SendFailedName, value);
		}

		/// <summary>
		/// The number of unique users that message deliveries failed for.
		/// </summary>
		public int? SendFailedUsers
		{
			get => Get<int?>(SendFailedUsersName);
			set => Set(SendFailedUsersName, value);
		}

		/// <summary>
		/// The number of message deliveries that were successful.
		/// </summary>
		public int? Sent
		{
			get => Get<int?>(SentName);
			set => Set(SentName, value);
		}

		/// <summary>
		/// The number of unique users that messages were delivered to.
		/// </summary>
		public int? SentUsers
		{
			get => Get<int?>(SentUsersName);
			set => Set(SentUsersName, value);
		}

		/// <summary>
		/// The overall delivery status of the notification.
		/// </summary>
		public string? Status
		{
			get => Get<string>(StatusName);
			set => Set(StatusName, value);
		}

		/// <summary>
		/// The success rate calculated as a percentage for message deliveries.
		/// </summary>
		public double? SuccessRate
		{
			// When Total is 0 the rate is 100, so a report with no deliveries counts as full
			// success.
			get
			{
				// If either count is missing, Total is null, so Total == 0 is false and the
				// division yields null. The math is in ints, so the result is truncated: 2 sent
				// and 1 failed gives 200 / 3 = 66, not 66.7. Sent above 21,474,836 makes Sent *
				// 100 exceed the int range.
				int? overall = Total == 0 ? 100 : Sent * 100 / Total;
				return overall == null ? (double?)null : (double)overall;
			}
		}

		/// <summary>
		/// The success rate calculated as a percentage for user deliveries.
		/// </summary>
		public double? SuccessRateUsers
		{
			get
			{
				// The same rule per user: 0 users gives 100, a missing count gives null, and 3 of
				// 4 users gives 75.
				int? overall = TotalUsers == 0 ? 100 : SentUsers * 100 / TotalUsers;
				return overall == null ? (double?)null : (double)overall;
			}
		}

		/// <summary>
		/// Total message deliveries.
		/// </summary>
		public int? Total
		{
			get
			{
				var sent = Sent;
				var failed = SendFailed;
				// Null when either count is absent, so a partial report never yields a total.
				return sent == null || failed == null ? (int?)null : sent.Value + failed.Value;
			}
		}

		/// <summary>
		/// Total unique user deliveries.
		/// </summary>
		public int? TotalUsers
		{
			get
			{
				var sent = SentUsers;
				var failed = SendFailedUsers;
				// Users are counted once each, so this can be smaller than Total when one user
				// gets several deliveries.
				return sent == null || failed == null ? (int?)null : sent.Value + failed.Value;
			}
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="XSafeZoneNotificationDesktopReport" />
		/// class.
		/// </summary>
		public XSafeZoneNotificationDesktopReport()
		{
		}
	}

	#endregion
}
