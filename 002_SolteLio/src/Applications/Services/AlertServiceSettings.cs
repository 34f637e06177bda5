/*
 * Gathers the alert subsystem's service dependencies into one Settings object that is passed
 * around as a unit. The constructor takes fourteen services and stores each in a matching get-only
 * property, so those stay fixed for the object's lifetime; SmsClientService alone is left unset by
 * the constructor and can be assigned afterwards.
 */
using SolteLio.Threading.Tasks;
using PostSharp.Patterns.Contracts;

namespace SolteLio.Applications.Services
{
	/// <summary>
	/// The aspect is multicast by regular expression: it targets members whose names end in "Async"
	/// and, within them, parameters named exactly cancellationToken or asyncOptions.
	/// </summary>
	[CancelAsync(AttributeTargetMembers = "regex:^.+Async$", AttributeTargetParameters = "regex:^(cancellationToken|asyncOptions)$")]
	public class AlertServiceSettings : Settings
	{
		/// <summary>
		/// The PostSharp NotNull contracts reject a null argument with an exception before the body
		/// runs, so every get-only property below is non-null once construction succeeds.
		/// </summary>
		[Preserve]
		public AlertServiceSettings(
			[NotNull] IAlertSettingsService settingsService,
			[NotNull] IAlertStateFeedbackService feedbackService,
			[NotNull] ISafeZoneService safeZoneService,
			[NotNull] ILocationService locationService,
			[NotNull] IClientChannelService clientChannelService,
			[NotNull] IAlertClientService alertClientService,
			[NotNull] ITelephonyService telephonyService,
			[NotNull] IBackgroundService backgroundService,
			[NotNull] IUISuppressionService uiSuppressionService,
			[NotNull] IBatteryStatisticsService batteryStatisticsService,
			[NotNull] IDevicePermissionsService devicePermissionsService,
			[NotNull] IEventBrokerService eventBrokerService,
			[NotNull] IHardwareInfoService hardwareInfoService,
			[NotNull] IAlertDeviceService alertDeviceService)
		{
			SettingsService = settingsService;
			FeedbackService = feedbackService;
			SafeZoneService = safeZoneService;
			LocationService = locationService;
			ClientChannelService = clientChannelService;
			AlertClientService = alertClientService;
			TelephonyService = telephonyService;
			BackgroundService = backgroundService;
			UISuppressionService = uiSuppressionService;
			BatteryStatisticsService = batteryStatisticsService;
			DevicePermissionsService = devicePermissionsService;
			EventBrokerService = eventBrokerService;
			HardwareInfoService = hardwareInfoService;
			AlertDeviceService = alertDeviceService;
		}

		public IAlertClientService AlertClientService { get; }

		public IBackgroundService BackgroundService { get; }

		public IBatteryStatisticsService BatteryStatisticsService { get; }

		public IClientChannelService ClientChannelService { get; }

		public IAlertStateFeedbackService FeedbackService { get; }

		public ILocationService LocationService { get; }

		public ISafeZoneService SafeZoneService { get; }

		public IAlertSettingsService SettingsService { get; }

		/// <summary>
		/// The constructor never assigns this, so it stays null until a caller sets it; code
		/// reading it cannot rely on the non-null guarantee the other properties have.
		/// </summary>
		public ISmsClientService SmsClientService { get; set; }

		public ITelephonyService TelephonyService { get; }

		public IUISuppressionService UISuppressionService { get; }

		public IDevicePermissionsService DevicePermissionsService { get; }

		public IEventBrokerService EventBrokerService { get; }

		public IHardwareInfoService HardwareInfoService { get; }

		public IAlertDeviceService AlertDeviceService { get; }
	}
}
