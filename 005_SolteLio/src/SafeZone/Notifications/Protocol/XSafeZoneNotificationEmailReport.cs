#region Using Directives

using System.Xml.Linq;
using SolteLio.Annotations;
using SolteLio.Messaging;

#endregion

namespace SolteLio.SafeZone.Notifications.Protocol
{
	#region Class XSafeZoneNotificationEmailReport

	/// <summary>
	/// A class to report on the status of the email delivery and specifically related to mobile
	/// device delivery.
	/// </summary>
	/// <seealso cref="XSafeZoneNotificationEmail"/>
	[XFragmentConverter]
	public class XSafeZoneNotificationEmailReport : XFragment<XSafeZoneNotificationEmailReport>
	{
		/// <summary>
		/// The same counter names as the desktop report, so code can read both reports in the same
		/// way.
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
			"email-report");

		/// <summary>
		/// Cast from an XElement to an XSafeZoneNotificationEmailReport.
		/// </summary>
		/// <param name="value"></param>
		public static explicit operator XSafeZoneNotificationEmailReport(
			XElement? value)
		{
			return XFragment<XSafeZoneNotificationEmailReport>.Cast(value);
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
		/// Total message deliveries.
		/// </summary>
		public int? Total
		{
			get
			{
				// Null when either count is missing. There is no success rate property here,
				// unlike the desktop report.
				var sent = Sent;
				var failed = SendFailed;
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
				// The unique-user total; a user with both a failed and a successful delivery
				// appears in both counts.
				var sent = SentUsers;
				var failed = SendFailedUsers;
				return sent == null || failed == null ? (int?)null : sent.Value + failed.Value;
			}
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="XSafeZoneNotificationEmailReport" />
		/// class.
		/// </summary>
		public XSafeZoneNotificationEmailReport()
		{
		}
	}

	#endregion
}
