using SolteLio.Applications.SafeZoneApp.Screens.Notifications;
using Object = Java.Lang.Object;

namespace SafeZoneApp.UI.HistoricalNotifications
{
	/// <summary>
	/// Row in the <see cref="HistoricalNotificationsAdapter"/> that can include a heading, or a notification.
	/// </summary>
	public class HistoricalNotificationsRow : Object
	{
		/// <summary>
		/// Gets or sets the heading of this row.
		/// </summary>
		/// <remarks>
		/// If <c>Heading != null</c>, then this row is a heading row. If <see cref="Heading"/> is
		/// <c>null</c>, then this row is a message row.
		/// </remarks>
		public HistoricalNotificationsSectionViewModel Heading { get; set; }

		/// <summary>
		/// Gets or sets the notification for this row.
		/// </summary>
		public PushNotificationViewModel Notification { get; set; }
	}
}
