/*
 * Checks that PushNotificationViewModel shows the chat button for a "message" push and hides it
 * for an "alert" push. It also checks that the button follows the alert service's state:
 * Activating hides it and raises a change for IsChatButtonHidden, while Active and Inactive show
 * it.
 */
namespace SolteLio.Tests.SafeZoneApp
{
	using System;
	using System.Collections.Generic;
	using System.Globalization;
	using SolteLio.Applications.SafeZoneApp.Screens.Notifications;
	using SolteLio.Applications.SafeZoneApp.Services;
	using SolteLio.Applications.Services;
	using SolteLio.SafeZone.Notifications.Protocol;
	using Xunit;

	public class PushNotificationViewModelTests
	{
		[Fact]
		public void TheChatButtonShowsForAMessageWhileTheAlertServiceIsActiveOrInactive()
		{
			// The State handler reads this local, so assigning it changes what the fake alert
			// service reports without building a new fake.
			var state = AlertServiceState.Active;
			var (alerts, alertsFake) = Fake<IAlertService>.Create(new Dictionary<string, Func<object[], object>> { ["State"] = _ => state }, true);
			var culture = Fake<ICultureService>.Deep(new Dictionary<string, Func<object[], object>> { ["LanguageCulture"] = _ => CultureInfo.InvariantCulture });
			// Local factory, so the view models differ only in their type string and all share the
			// same alert service fake.
			PushNotificationViewModel Create(string type) => new PushNotificationViewModel(new PushNotificationViewModelSettings("n1", DateTimeOffset.UtcNow,
				new XSafeZoneNotificationPush(), type, Fake<ICheckInService>.Deep(), Fake<ISafeZoneAppI18nService>.Deep(), culture, null, alerts,
				Fake<IEventBrokerService>.Deep()));
			var message = Create("message");
			var changed = new List<string>();
			message.PropertyChanged.Subscribe(changed.Add);

			Assert.False(message.IsChatButtonHidden);
			Assert.True(Create("alert").IsChatButtonHidden);

			state = AlertServiceState.Activating;
			// Raise signals a change of State; the view model must pass it on as its own change of
			// IsChatButtonHidden.
			alertsFake.Raise(nameof(IAlertService.State));
			Assert.Contains(nameof(PushNotificationViewModel.IsChatButtonHidden), changed);
			Assert.True(message.IsChatButtonHidden);

			state = AlertServiceState.Inactive;
			// No Raise comes before this check, so the property must read the service's state
			// again on each get.
			Assert.False(message.IsChatButtonHidden);
		}
	}
}
