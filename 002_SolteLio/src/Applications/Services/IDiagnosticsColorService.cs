/*
 * Maps diagnostic states to NColor values through read-only properties. There are nine general
 * verdicts, from very good to very poor, yes and no, check, unavailable and unknown, plus groups
 * for network, push, SMS and telephony status. Most names match IDiagnosticsI18nService, so a
 * state's text and color can be looked up by the same name. DiagnosticsUnknown has a color but no
 * string.
 */
using SolteLio.Drawing;
using SolteLio.Reactive.ComponentModel;
using SolteLio.Threading.Tasks;
using SolteLio.UI;

namespace SolteLio.Applications.Services {
    [CancelAsync(AttributeTargetMembers = "regex:^.+Async$", AttributeTargetParameters = "regex:^(cancellationToken|asyncOptions)$")]
    public interface IDiagnosticsColorService : IService, IObservablePropertyChanged {
		NColor DiagnosticsCheck { get; }
		NColor DiagnosticsGood { get; }
		NColor DiagnosticsNo { get; }
		NColor DiagnosticsPoor { get; }
		NColor DiagnosticsUnavailable { get; }
		NColor DiagnosticsUnknown { get; }
		NColor DiagnosticsVeryGood { get; }
		NColor DiagnosticsVeryPoor { get; }
		NColor DiagnosticsYes { get; }
		NColor NetworkDiagnosticsConnected { get; }
		NColor NetworkDiagnosticsDisconnected { get; }
		NColor NetworkDiagnosticsInvalidCredentials { get; }
		/// <summary>
		/// Protocol colors split the in-use case by bearer, cellular or Wi-Fi, and add not-in-use
		/// and unreachable states.
		/// </summary>
		NColor NetworkDiagnosticsProtocolInUseCellular { get; }
		NColor NetworkDiagnosticsProtocolInUseWifi { get; }
		NColor NetworkDiagnosticsProtocolNotInUse { get; }
		NColor NetworkDiagnosticsProtocolUnreachable { get; }
		NColor PushDiagnosticsChecking { get; }
		NColor PushDiagnosticsDisabled { get; }
		NColor PushDiagnosticsNoNetwork { get; }
		NColor PushDiagnosticsNotReceived { get; }
		NColor PushDiagnosticsNotRegistered { get; }
		NColor PushDiagnosticsReceived { get; }
		NColor PushDiagnosticsUnknown { get; }
		NColor SmsDiagnosticsNoNetwork { get; }
		NColor SmsDiagnosticsReady { get; }
		NColor SmsDiagnosticsUnsupported { get; }
		NColor TelephonyDiagnosticsNoNetwork { get; }
		NColor TelephonyDiagnosticsReady { get; }
		NColor TelephonyDiagnosticsUnsupported { get; }
	}
}
