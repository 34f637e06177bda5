/*
 * Holds read-only strings for a diagnostics screen. It covers shared verdict words, ready and
 * not-ready labels, three section headings, DiagnosticsCell-prefixed row labels, and status text
 * for network, push, SMS and telephony checks. Every member is a get-only string.
 */
using SolteLio.Reactive.ComponentModel;
using SolteLio.Threading.Tasks;
using SolteLio.UI;

namespace SolteLio.Applications.Services {
    [CancelAsync(AttributeTargetMembers = "regex:^.+Async$", AttributeTargetParameters = "regex:^(cancellationToken|asyncOptions)$")]
    public interface IDiagnosticsI18nService : IService, IObservablePropertyChanged
    {
		string DiagnosticsCheck { get; }
		string DiagnosticsGood { get; }
		string DiagnosticsNo { get; }
		string DiagnosticsPoor { get; }
		string DiagnosticsUnavailable { get; }
		string DiagnosticsVeryGood { get; }
		string DiagnosticsVeryPoor { get; }
		string DiagnosticsYes { get; }

		/// <summary>
		/// Ready and NotReady have no same-named colors in IDiagnosticsColorService, unlike the
		/// verdict words above.
		/// </summary>
		string DiagnosticsReady { get; }
		string DiagnosticsNotReady { get; }

		/// <summary>
		/// The headings are networking, location and other; the DiagnosticsCell strings below are
		/// the row labels shown under them.
		/// </summary>
		string SectionDiagnosticsNetworking { get; }
		string SectionDiagnosticsLocation { get; }
		string SectionDiagnosticsOther { get; }

		string DiagnosticsCellConnection { get; }
		string DiagnosticsCellLatency { get; }
		string DiagnosticsCellTCP { get; }
		string DiagnosticsCellHTTPS { get; }
		string DiagnosticsCellWSS { get; }
		string DiagnosticsCellStatus { get; }
		string DiagnosticsCellAccuracy { get; }
		string DiagnosticsCellLocalTime { get; }
		string DiagnosticsCellGPS { get; }
		string DiagnosticsCellCellular { get; }
		string DiagnosticsCellWifi { get; }
		string DiagnosticsCellBluetooth { get; }
		string DiagnosticsCellPushNotifications { get; }
		string DiagnosticsCellPhone { get; }
		string DiagnosticsCellSMS { get; }

		/// <summary>
		/// Network text has only the connected, disconnected and invalid-credentials states; the
		/// protocol states that IDiagnosticsColorService colors have no string here.
		/// </summary>
		string NetworkDiagnosticsConnected { get; }
		string NetworkDiagnosticsDisconnected { get; }
		string NetworkDiagnosticsInvalidCredentials { get; }

		/// <summary>
		/// There are seven push states, and each one has a same-named color in
		/// IDiagnosticsColorService.
		/// </summary>
		string PushDiagnosticsChecking { get; }
		string PushDiagnosticsDisabled { get; }
		string PushDiagnosticsNoNetwork { get; }
		string PushDiagnosticsNotReceived { get; }
		string PushDiagnosticsNotRegistered { get; }
		string PushDiagnosticsReceived { get; }
		string PushDiagnosticsUnknown { get; }

		string SmsDiagnosticsNoNetwork { get; }
		string SmsDiagnosticsReady { get; }
		string SmsDiagnosticsUnsupported { get; }

		string TelephonyDiagnosticsNoNetwork { get; }
		string TelephonyDiagnosticsReady { get; }
		string TelephonyDiagnosticsUnsupported { get; }
	}
}
