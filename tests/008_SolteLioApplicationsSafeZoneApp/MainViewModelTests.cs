namespace SolteLio.Tests.SafeZoneApp
{
	using System;
	using System.Collections.Generic;
	using System.Linq;
	using System.Threading;
	using SolteLio.Applications.SafeZoneApp.Screens.Main;
	using SolteLio.Applications.SafeZoneApp.Services;
	using SolteLio.Applications.Services;
	using SolteLio.SafeZone.Alerts.Application;
	using SolteLio.SafeZone.CheckIns.Application;
	using SolteLio.Threading;
	using Xunit;

	public class MainViewModelTests
	{
		/// <summary>
		/// The clock is fixed, so the expiry and countdown values below are exact.
		/// </summary>
		private static readonly DateTimeOffset Now = new DateTimeOffset(2026, 3, 1, 12, 0, 0, TimeSpan.Zero);

		private SafeZoneAlertState _alertState = SafeZoneAlertState.Inactive;
		private AlertSettings _alertSettings = new AlertSettings();
		private SafeZoneCheckInState _checkInState = SafeZoneCheckInState.CheckedOut;
		private DateTimeOffset? _escalate;
		/// <summary>
		/// Timers made through TimerEx are only recorded here, so nothing fires unless a test calls
		/// the callback.
		/// </summary>
		private readonly List<(TimerCallback Callback, TimeSpan Due, TimeSpan Every)> _timers = new List<(TimerCallback, TimeSpan, TimeSpan)>();
		private Fake<IAlertService> _alerts;
		private Fake<ICheckInService> _checkIns;
		private readonly List<string> _settingsCreated = new List<string>();

		// The main screen on deep fakes of its services; the clock stands at Now and timers only
		// record themselves until the test fires them.
		private MainViewModel Create()
		{
			// Both ambients are static, so Create sets them on every call to give each view model
			// this test's clock and timers.
			TimeSource.Ambient = Fake<ITimeSource>.Create(new Dictionary<string, Func<object[], object>> { ["UtcNow"] = _ => Now }).Item1;
			TimerEx.AmbientTimerFunction = (callback, _, due, every) => { _timers.Add((callback, due, every)); return Fake<SolteLio.Threading.ITimer>.Create().Item1; };
			IAlertService alerts;
			(alerts, _alerts) = Fake<IAlertService>.Create(new Dictionary<string, Func<object[], object>>
			{
				["AlertState"] = _ => _alertState,
				["AlertSettings"] = _ => _alertSettings,
				["set_AlertSettings"] = a => _alertSettings = (AlertSettings)a[0],
			}, true);
			ICheckInService checkIns;
			(checkIns, _checkIns) = Fake<ICheckInService>.Create(new Dictionary<string, Func<object[], object>>
			{
				["State"] = _ => _checkInState,
				["EscalateTimestamp"] = _ => _escalate,
				["MaxCheckinTimer"] = _ => TimeSpan.FromHours(24),
			}, true);
			// Each created AlertSettings takes the requested type, and the request is logged in
			// _settingsCreated.
			var alertSettings = Fake<IAlertSettingsService>.Deep(new Dictionary<string, Func<object[], object>>
			{
				["Create"] = a => { _settingsCreated.Add((string)a[0]); return new AlertSettings { Type = (string)a[0] }; },
			});
			var i18n = Fake<ISafeZoneAppI18nService>.Deep(new Dictionary<string, Func<object[], object>> { ["AlertCancelButton"] = _ => "Cancel" });
			var features = Fake<ISafeZoneAppSafeZoneFeatureService>.Deep(new Dictionary<string, Func<object[], object>> { ["EmergencyButtonText"] = _ => "SOS" });
			return new MainViewModel(new MainViewModelSettings(Fake<ISafeZoneService>.Deep(), Fake<IMessageService>.Deep(), checkIns, alerts,
				alertSettings, Fake<ITelephonyService>.Deep(), Fake<ITorchService>.Deep(), i18n, Fake<ISafeZoneAppImageService>.Deep(),
				Fake<ISafeZoneAppColorService>.Deep(), features, Fake<IBackgroundService>.Deep(), Fake<IGeoLocationProviderService>.Deep(),
				Fake<IReverseGeocodingService>.Deep(), Fake<IUISuppressionService>.Deep(), Fake<IDevicePermissionsService>.Deep(),
				Fake<IIncapacityDetectionFeaturesService>.Deep(), Fake<ISafeZoneAppDevicePermissionsService>.Deep(), Fake<IAlertDeviceService>.Deep(),
				Fake<IForegroundService>.Deep(), Fake<ISafeZoneAppTelemetryService>.Deep(), Fake<ISafeZoneAppConfigService>.Deep(),
				Fake<IEventBrokerService>.Deep(), Fake<IIncapacityDetectionService>.Deep(), Fake<IAccessibilityService>.Deep(),
				Fake<IIncapacityDetectionPlatformInformationService>.Deep()));
		}

		[Fact]
		public void TheEmergencyButtonOffersCancelWhileTheAlertServiceHasAnAlert()
		{
			var viewModel = Create();
			var changed = new List<string>();
			viewModel.PropertyChanged.Subscribe(changed.Add);
			Assert.Equal("SOS", viewModel.EmergencyButtonText);

			_alertState = SafeZoneAlertState.Sending;
			// The fake only returns the new state. Raise sends the change notification the view
			// model listens for.
			_alerts.Raise(nameof(IAlertService.AlertState));

			Assert.Contains(nameof(MainViewModel.EmergencyButtonText), changed);
			Assert.Equal("Cancel", viewModel.EmergencyButtonText);
		}

		[Fact]
		public void TheCheckInTimerCountsDownToItsExpiryAndThenEnds()
		{
			var viewModel = Create();
			_checkInState = SafeZoneCheckInState.CheckedIn;
			// This is 1 h 2 min 3 s ahead of Now, shown as 01:02:03 while the button stays at
			// SetTime.
			_escalate = Now + new TimeSpan(1, 2, 3);

			Assert.Equal(CheckInTimerButtonState.SetTime, viewModel.CheckInTimerButtonState);
			Assert.Equal("01:02:03", viewModel.CheckInTimerCountDownText);

			// Once the expiry has passed, the countdown stops at zero instead of going negative,
			// and the button switches to CheckInTimer.
			_escalate = Now - TimeSpan.FromSeconds(1);
			Assert.Equal(CheckInTimerButtonState.CheckInTimer, viewModel.CheckInTimerButtonState);
			Assert.Equal("00:00:00", viewModel.CheckInTimerCountDownText);

			_checkInState = SafeZoneCheckInState.CheckedOut;
			// When checked out, no countdown shows at all.
			Assert.Equal(string.Empty, viewModel.CheckInTimerCountDownText);
		}

		[Fact]
		public void ATimerLongerThanTheMaximumIsCutToTheMaximum()
		{
			var viewModel = Create();

			Assert.Equal(Now + TimeSpan.FromHours(2), viewModel.ExpiryByLocalTime(2, 0, 0));
			// 30 hours exceeds MaxCheckinTimer of 24, so the expiry is Now plus 24 hours. 2 hours
			// is within the limit and kept as is.
			Assert.Equal(Now + TimeSpan.FromHours(24), viewModel.ExpiryByLocalTime(30, 0, 0));
		}
	}
}
