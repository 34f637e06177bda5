using Android.App;
using Android.Content;
using Android.Telephony;
using SolteLio.UI;

namespace SolteLio.Applications.Services.Android
{
	public class AndroidTelephonyDiagnosticsServiceSettings : Settings
	{
		[Preserve]
		public AndroidTelephonyDiagnosticsServiceSettings([NotNull] ITelephonyService telephonyService, [NotNull] IEventBrokerService eventBrokerService)
		{
			TelephonyService = telephonyService;
			EventBrokerService = eventBrokerService;
		}

		public ITelephonyService TelephonyService { get; }
		public IEventBrokerService EventBrokerService { get; }
	}

	/// <summary>
	/// Telephony is unsupported when the provider cannot place calls, and has no network while the
	/// telephony manager names no network operator.
	/// </summary>
	public class AndroidTelephonyDiagnosticsService : DiagnosticsService, ITelephonyDiagnosticsService
	{
		readonly AndroidTelephonyDiagnosticsServiceSettings _settings;
		TelephonyDiagnosticsStatus _status;

		[Preserve]
		public AndroidTelephonyDiagnosticsService([NotNull] AndroidTelephonyDiagnosticsServiceSettings settings)
			: base(settings.EventBrokerService)
		{
			_settings = settings;
		}

		/// <summary>
		/// Shared with the SMS diagnostics: both need a radio and a network to register on.
		/// </summary>
		internal static int Check(bool isEnabled)
		{
			if (!isEnabled)
				return 0;

			var telephonyManager = (TelephonyManager)Application.Context.GetSystemService(Context.TelephonyService);
			return string.IsNullOrEmpty(telephonyManager?.NetworkOperator) ? 1 : 2;
		}

		public TelephonyDiagnosticsStatus Status
		{
			get => Get(ref _status);
			private set => Set(ref _status, value);
		}

		protected override void OnEnabled()
			=> OnRefresh();

		protected override void OnRefresh()
			=> Status = (TelephonyDiagnosticsStatus)Check(_settings.TelephonyService.Provider.IsEnabled);
	}
}
