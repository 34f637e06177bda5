/*
 * Checks that GetNotificationManager creates the channel with the requested importance and reports
 * it blocked once its importance is None.
 */
namespace SolteLio.Tests.Applications.Services.Android
{
	using global::Android.App;
	using SolteLio.Applications.Services.Android;
	using Xunit;

	public class AndroidNotificationsTests
	{
		[Fact]
		public void ChannelIsCreatedOnceAndABlockedChannelStopsPosting()
		{
			var context = new Application();

			var (manager, isBlocked) = AndroidNotifications.GetNotificationManager(context, "test.channel", "Test", NotificationImportance.High);

			Assert.NotNull(manager);
			Assert.False(isBlocked);
			Assert.Equal(NotificationImportance.High, manager.GetNotificationChannel("test.channel").Importance);

			// The user turns the channel off in the system settings.
			manager.GetNotificationChannel("test.channel").Importance = NotificationImportance.None;
			// The second call with the same id and High importance still reports blocked, since
			// the setting made on the channel is kept.
			Assert.True(AndroidNotifications.GetNotificationManager(context, "test.channel", "Test", NotificationImportance.High).IsBlocked);
		}
	}
}
