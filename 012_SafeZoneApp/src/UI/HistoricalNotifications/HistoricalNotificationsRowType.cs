namespace SafeZoneApp.UI.HistoricalNotifications
{
    /// <summary>
    /// Historical Notifications Row Types.
    /// </summary>
    public enum HistoricalNotificationsRowType
    {
        /// <summary>
        /// The row type is a heading.
        /// </summary>
        Heading = 0,

        /// <summary>
        /// The row type is a notification.
        /// </summary>
        Notification,
    }
}
