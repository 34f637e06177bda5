/*
 * Reports SMS diagnostics by passing the SMS provider's enabled flag to the telephony check and
 * casting the result to SmsDiagnosticsStatus. The status is recomputed when the service is enabled
 * and on every refresh, and the event broker goes to the diagnostics base.
 */
using SolteLio.UI;

namespace SolteLio.Applications.Services.Android
{
	/// <summary>
	/// Holds the SMS service whose provider is checked, and the event broker that the service hands
	/// to its base.
	/// </summary>
	public class AndroidSmsDiagnosticsServiceSettings : Settings
	{
		[Preserve]
		public AndroidSmsDiagnosticsServiceSettings([NotNull] ISmsService smsService, [NotNull] IEventBrokerService eventBrokerService)
		{
			SmsService = smsService;
			EventBrokerService = eventBrokerService;
		}

		public ISmsService SmsService { get; }
		public IEventBrokerService EventBrokerService { get; }
	}

	/// <summary>
	/// SMS is unsupported when the provider cannot send, and has no network while the telephony
	/// manager names no network operator.
	/// </summary>
	public class AndroidSmsDiagnosticsService : DiagnosticsService, ISmsDiagnosticsService
	{
		readonly AndroidSmsDiagnosticsServiceSettings _settings;
		SmsDiagnosticsStatus _status;

		[Preserve]
		public AndroidSmsDiagnosticsService([NotNull] AndroidSmsDiagnosticsServiceSettings settings)
			: base(settings.EventBrokerService)
		{
			_settings = settings;
		}

		public SmsDiagnosticsStatus Status
		{
			get => Get(ref _status);
			private set => Set(ref _status, value);
		}

		/// <summary>
		/// Enabling computes the status at once, so it is set before the first refresh.
		/// </summary>
		protected override void OnEnabled()
			=> OnRefresh();

		/// <summary>
		/// The cast relies on SmsDiagnosticsStatus having the same underlying values as the result
		/// of Check, since an enum cast does not validate its value.
		/// </summary>
		protected override void OnRefresh()
			=> Status = (SmsDiagnosticsStatus)AndroidTelephonyDiagnosticsService.Check(_settings.SmsService.Provider.IsEnabled);
	}
}
