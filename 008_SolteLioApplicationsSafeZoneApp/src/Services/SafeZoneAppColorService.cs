/*
 * Provides every named UI colour for the app, its diagnostics screens and responder chat through
 * three colour interfaces. A small private palette is built from the native colour service held in
 * the settings. Public properties map each UI state onto one palette entry or onto a native
 * built-in colour. All members are expression-bodied, so each read calls the native colour service
 * again and nothing is cached.
 */
using SolteLio.Applications.Services;
using SolteLio.Diagnostics;
using SolteLio.Drawing;
using SolteLio.Threading.Tasks;
using SolteLio.UI;

namespace SolteLio.Applications.SafeZoneApp.Services
{
    [CancelAsync]
    public class SafeZoneAppColorService : Service, ISafeZoneAppColorService, IDiagnosticsColorService, IResponderChatColorService
    {
        /// <summary>
        /// The only state. Every colour is derived through its NativeColorService, so the settings
        /// must carry a working service before any property is read.
        /// </summary>
        private readonly SafeZoneAppColorServiceSettings _settings;

        [Preserve]
        public SafeZoneAppColorService([NotNull]SafeZoneAppColorServiceSettings settings)
        {
            _settings = settings.AsSealed();
        }

        /// <summary>
        /// The private palette starts here. Button colours alias the SafeZoneApp brand colours, so
        /// changing a brand colour also changes its button.
        /// </summary>
        private NColor BlueButton => SafeZoneAppBlue;

        /// <summary>
        /// The diagnostics shades pass alpha as the float 1f, while the brand colours below pass
        /// the integer 255.
        /// </summary>
        private NColor DiagnosticsBlue => _settings.NativeColorService.FromRgba(89, 171, 227, 1f);

        private NColor DiagnosticsGreen => _settings.NativeColorService.FromRgba(135, 211, 124, 1f);

        private NColor DiagnosticsOrange => _settings.NativeColorService.FromRgba(248, 148, 6, 1f);

        private NColor DiagnosticsRed => _settings.NativeColorService.FromRgba(236, 100, 75, 1f);

        private NColor GreenButton => SafeZoneAppGreen;

        private NColor RedButton => SafeZoneAppRed;

        private NColor SafeZoneAppBlue => _settings.NativeColorService.FromRgba(53, 152, 219, 255);

        private NColor SafeZoneAppGreen => _settings.NativeColorService.FromRgba(27, 188, 155, 255);

        private NColor SafeZoneAppRed => _settings.NativeColorService.FromRgba(232, 76, 61, 255);

        /// <summary>
        /// The disabled text colour is white at 0.87 with alpha 1, while the enabled colour is the
        /// service's own White.
        /// </summary>
        private NColor WhiteDisabledText => _settings.NativeColorService.FromWhiteAlpha(0.87f, 1f);

        private NColor WhiteEnabledText => _settings.NativeColorService.White;

        /// <summary>
        /// The public mappings begin here. Action, check-in and torch text share the same enabled
        /// and disabled pair, so they change together.
        /// </summary>
        public NColor ActionButtonTextEnabled => WhiteEnabledText;

        public NColor ActionButtonTextDisabled => WhiteDisabledText;

        public NColor CheckInButtonTextDisabled => WhiteDisabledText;

        public NColor CheckInButtonTextEnabled => WhiteEnabledText;

        public NColor EmergencyButton => RedButton;

        public NColor FirstAidButton => GreenButton;

        public NColor HelpButton => BlueButton;

        /// <summary>
        /// The name-view backgrounds are translucent tints at alpha 0.1. The outside-zone variant
        /// below uses alpha 0, which makes it fully transparent.
        /// </summary>
        public NColor SafeZoneNameViewAlertActivatingBackgroundColor => _settings.NativeColorService.Red.WithAlpha(0.1f);

        public NColor SafeZoneNameViewNormalBackgroundColor => _settings.NativeColorService.FromWhiteAlpha(1f, 0.1f);

        public NColor SafeZoneNameViewOutsideZoneBackgroundColor => _settings.NativeColorService.FromWhiteAlpha(1f, 0f);

        public NColor SafeZoneNameViewTestBackgroundColor => _settings.NativeColorService.Green.WithAlpha(0.1f);

        public NColor TorchButtonTextDisabled => WhiteDisabledText;

        public NColor TorchButtonTextEnabled => WhiteEnabledText;

        /// <summary>
        /// The diagnostics levels collapse onto four shades. Good and VeryGood map to green, Poor
        /// and No map to orange, and Unavailable and VeryPoor map to red. Check, Unknown and Yes
        /// map to plain white.
        /// </summary>
        public NColor DiagnosticsCheck => _settings.NativeColorService.White;

        public NColor DiagnosticsGood => DiagnosticsGreen;

        public NColor DiagnosticsNo => DiagnosticsOrange;

        public NColor DiagnosticsPoor => DiagnosticsOrange;

        public NColor DiagnosticsUnavailable => DiagnosticsRed;

        public NColor DiagnosticsUnknown => _settings.NativeColorService.White;

        public NColor DiagnosticsVeryGood => DiagnosticsGreen;

        public NColor DiagnosticsVeryPoor => DiagnosticsRed;

        public NColor DiagnosticsYes => _settings.NativeColorService.White;

        /// <summary>
        /// Cellular and Wi-Fi use different shades (blue and green) so the active network protocol
        /// can be told apart. Not-in-use and unreachable both fall back to white.
        /// </summary>
        public NColor NetworkDiagnosticsConnected => DiagnosticsGreen;

        public NColor NetworkDiagnosticsDisconnected => DiagnosticsRed;

        public NColor NetworkDiagnosticsInvalidCredentials => DiagnosticsRed;

        public NColor NetworkDiagnosticsProtocolInUseCellular => DiagnosticsBlue;

        public NColor NetworkDiagnosticsProtocolInUseWifi => DiagnosticsGreen;

        public NColor NetworkDiagnosticsProtocolNotInUse => _settings.NativeColorService.White;

        public NColor NetworkDiagnosticsProtocolUnreachable => _settings.NativeColorService.White;

        /// <summary>
        /// Push, SMS and telephony follow one pattern: green means a ready or received state, red
        /// means a failing state, and only PushDiagnosticsUnknown is orange.
        /// </summary>
        public NColor PushDiagnosticsChecking => _settings.NativeColorService.White;

        public NColor PushDiagnosticsDisabled => DiagnosticsRed;

        public NColor PushDiagnosticsNoNetwork => DiagnosticsRed;

        public NColor PushDiagnosticsNotReceived => DiagnosticsRed;

        public NColor PushDiagnosticsNotRegistered => DiagnosticsRed;

        public NColor PushDiagnosticsReceived => DiagnosticsGreen;

        public NColor PushDiagnosticsUnknown => DiagnosticsOrange;

        public NColor SmsDiagnosticsNoNetwork => DiagnosticsRed;

        public NColor SmsDiagnosticsReady => DiagnosticsGreen;

        public NColor SmsDiagnosticsUnsupported => DiagnosticsRed;

        public NColor TelephonyDiagnosticsNoNetwork => DiagnosticsRed;

        public NColor TelephonyDiagnosticsReady => DiagnosticsGreen;

        public NColor TelephonyDiagnosticsUnsupported => DiagnosticsRed;

        public NColor NavigationTint => _settings.NativeColorService.White;

        /// <summary>
        /// Unlike the other entries, this dark grey is not drawn from the private palette.
        /// </summary>
        public NColor SecondaryBackgroundColor => _settings.NativeColorService.FromRgba(77, 77, 77, 1f);
    }
}
