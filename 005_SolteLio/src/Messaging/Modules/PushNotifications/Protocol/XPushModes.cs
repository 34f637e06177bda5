namespace SolteLio.Messaging.Modules.PushNotifications.Protocol
{
	/// <summary>
	/// Values for presentation of a notification.
	/// </summary>
	public static class XPushModes
	{
		/// <summary>
		/// Display this notification in the background, not user facing.
		/// </summary>
		public const string Background = "back";

		/// <summary>
		/// Display in both foreground and background, not user facing.
		/// </summary>
		public const string Both = "both";

		/// <summary>
		/// Display in the foreground, i.e. user facing.
		/// </summary>
		public const string Foreground = "fore";

		/// <summary>
		/// Do not present this notification at all.
		/// </summary>
		public const string None = "none";

		/// <summary>
		/// A null mode counts as both, so unset notifications show in foreground and background.
		/// "none" or an unknown value shows in neither.
		/// </summary>
		public static bool ShouldDisplayBackground(string mode)
		{
			return mode == null || string.Equals(mode, Background) || string.Equals(mode, Both);
		}

		/// <summary>
		/// The comparison is ordinal and case-sensitive: "Fore" does not match.
		/// </summary>
		public static bool ShouldDisplayForeground(string mode)
		{
			return mode == null || string.Equals(mode, Foreground) || string.Equals(mode, Both);
		}
	}
}
