/*
 * Turns the state of a network diagnostics service into the text, colours and progress flags a
 * diagnostics screen binds to. The constructor enables the service and then pairs each service
 * property with every view model property computed from it, so the view learns when a derived
 * value may have changed. None of the computed properties cache anything. Each reads the service
 * on every get and maps the value through the i18n service for text or the colour service for
 * colours. The section and cell captions near the end are plain lookups on the i18n service and do
 * not depend on service state.
 */
namespace SolteLio.Applications.Common.Screens.Diagnostics
{
    using System.Reactive;
    using System.Reactive.Linq;
    using SolteLio.Applications.Services;
    using SolteLio.Threading.Tasks;
    using SolteLio.UI;

    /// <summary>
    /// View model for the network diagnostics dialog/screen.
    /// </summary>
    [CancelAsync]
    public sealed class NetworkDiagnosticsViewModel
        : ViewModel
    {
        /// <summary>
        /// Holds the service, i18n service and colour service that every property below reads
        /// through; assigned once in the constructor and never replaced.
        /// </summary>
        private readonly NetworkDiagnosticsViewModelSettings _settings;

        /// <summary>
        /// Initializes a new instanceof the <see cref="NetworkDiagnosticsViewModel"/> class.
        /// </summary>
        /// <param name="settings">Class containing constructor settings parameters.</param>
        [Preserve]
        public NetworkDiagnosticsViewModel([NotNull] NetworkDiagnosticsViewModelSettings settings)
        {
            _settings = settings.AsSealed();
            // The handle returned by Enable is added to the view model's Disposable collection, so
            // it is released together with the view model's other disposables rather than leaked.
            Disposable.Add(_settings.Service.Enable());

            // Setup the property links.
            UIHelper.Link(_settings.Service, x => nameof(x.HttpsAvailability)           , nameof(HttpsAvailabilityLabelText));
            // Each Link pairs a service property, on the left, with a view model property whose
            // getter reads it. A derived property that depends on two service properties needs one
            // Link per source, as the latency and protocol colour lines below show.
            UIHelper.Link(_settings.Service, x => nameof(x.TcpAvailability)             , nameof(TcpAvailabilityLabelText));
            UIHelper.Link(_settings.Service, x => nameof(x.WssAvailability)             , nameof(WssAvailabilityLabelText));
            // The animating flags are true only while the matching availability equals Checking,
            // so they also need a link to that availability.
            UIHelper.Link(_settings.Service, x => nameof(x.HttpsAvailability)           , nameof(HttpsAvailabilityAnimating));
            UIHelper.Link(_settings.Service, x => nameof(x.TcpAvailability)             , nameof(TcpAvailabilityAnimating));
            UIHelper.Link(_settings.Service, x => nameof(x.WssAvailability)             , nameof(WssAvailabilityAnimating));
            UIHelper.Link(_settings.Service, x => nameof(x.HttpsAvailability)           , nameof(HttpsAvailabilityLabelTextColor));
            UIHelper.Link(_settings.Service, x => nameof(x.TcpAvailability)             , nameof(TcpAvailabilityLabelTextColor));
            UIHelper.Link(_settings.Service, x => nameof(x.WssAvailability)             , nameof(WssAvailabilityLabelTextColor));
            // Latency text and colour read both ConnectionQuality and ConnectionLatency, so each
            // is linked to both; dropping either line would leave the label stale when only that
            // source changes.
            UIHelper.Link(_settings.Service, x => nameof(x.ConnectionQuality)           , nameof(LatencyLabelText));
            UIHelper.Link(_settings.Service, x => nameof(x.ConnectionLatency)           , nameof(LatencyLabelText));
            UIHelper.Link(_settings.Service, x => nameof(x.ConnectionQuality)           , nameof(LatencyLabelTextColor));
            UIHelper.Link(_settings.Service, x => nameof(x.ConnectionLatency)           , nameof(LatencyLabelTextColor));
            // Status text and colour both come from ConnectionStatus alone.
            UIHelper.Link(_settings.Service, x => nameof(x.ConnectionStatus)            , nameof(StatusLabelText));
            UIHelper.Link(_settings.Service, x => nameof(x.ConnectionStatus)            , nameof(StatusLabelTextColor));
            // The TCP and WSS in-use colours depend on the active protocol and on reachability, so
            // each colour is linked to both sources.
            UIHelper.Link(_settings.Service, x => nameof(x.ConnectionProtocol)          , nameof(TcpLabelTextColor));
            UIHelper.Link(_settings.Service, x => nameof(x.ConnectionProtocol)          , nameof(WssLabelTextColor));
            UIHelper.Link(_settings.Service, x => nameof(x.ConnectionReachability)      , nameof(TcpLabelTextColor));
            UIHelper.Link(_settings.Service, x => nameof(x.ConnectionReachability)      , nameof(WssLabelTextColor));
        }

        /// <summary>
        /// Gets a whether the https available check is still in progress.
        /// </summary>
        public bool HttpsAvailabilityAnimating =>
            _settings.Service.HttpsAvailability == NetworkAvailability.Checking;

        /// <summary>
        /// Gets https available text.
        /// </summary>
        public string HttpsAvailabilityLabelText =>
            GetAvailabilityLabelText(_settings.Service.HttpsAvailability);

        /// <summary>
        /// Get the https available indicator color.
        /// </summary>
        public Drawing.NColor HttpsAvailabilityLabelTextColor =>
            GetAvailabilityLabelTextColor(_settings.Service.HttpsAvailability);

        /// <summary>
        /// Get the latency display text.
        /// </summary>
        public string LatencyLabelText
        {
            get
            {
                // Latency is nullable; the null check below runs before .Value is touched, so a
                // missing measurement never throws.
                var durationOptional                = _settings.Service.ConnectionLatency;
                var quality                         = _settings.Service.ConnectionQuality;

                // A quality of Unavailable hides the latency even when a duration is present, and
                // a null duration hides it whatever the quality; both show "-".
                if (quality == NetworkDiagnosticsQuality.Unavailable || (durationOptional == null))
                {
                    return "-";
                }

                // Milliseconds format.
                if (durationOptional.Value.TotalMilliseconds < 1000)
                {
                    // Below one second the value is shown as whole milliseconds, because the
                    // "####" custom format keeps no decimals and rounds, so 245.6 ms becomes "246
                    // ms".
                    return Culture.Current($"{durationOptional.Value.TotalMilliseconds:####} ms");
                }

                // Seconds format.
                return Culture.Current($"{durationOptional.Value.TotalSeconds:F1} s");
            }
        }

        /// <summary>
        /// Get the latency indicator color.
        /// </summary>
        public Drawing.NColor LatencyLabelTextColor => _settings
            .Service
            .ConnectionLatency
            .HasValue == false
            ? _settings.ColorService.DiagnosticsUnavailable
            : _settings.Service.ConnectionQuality switch
                {
                NetworkDiagnosticsQuality.VeryGood      => _settings.ColorService.DiagnosticsVeryGood,
                NetworkDiagnosticsQuality.Good          => _settings.ColorService.DiagnosticsGood,
                NetworkDiagnosticsQuality.Poor          => _settings.ColorService.DiagnosticsPoor,
                NetworkDiagnosticsQuality.VeryPoor      => _settings.ColorService.DiagnosticsVeryPoor,
                _ => _settings.ColorService.DiagnosticsUnavailable,
                };

        /// <summary>
        /// Gets the status display text.
        /// </summary>
        public string StatusLabelText => _settings.Service.ConnectionStatus switch
        {
            NetworkDiagnosticsStatus.Connected              => _settings.I18nService.NetworkDiagnosticsConnected,
            NetworkDiagnosticsStatus.InvalidCredentials     => _settings.I18nService.NetworkDiagnosticsInvalidCredentials,
            _                                               => _settings.I18nService.NetworkDiagnosticsDisconnected,
        };

        /// <summary>
        /// Get the status indicator color.
        /// </summary>
        public Drawing.NColor StatusLabelTextColor => _settings.Service.ConnectionStatus switch
        {
            NetworkDiagnosticsStatus.Connected              => _settings.ColorService.NetworkDiagnosticsConnected,
            NetworkDiagnosticsStatus.InvalidCredentials     => _settings.ColorService.NetworkDiagnosticsInvalidCredentials,
            _                                               => _settings.ColorService.NetworkDiagnosticsDisconnected,
        };

        /// <summary>
        /// Gets a whether the tcp available check is still in progress.
        /// </summary>
        public bool TcpAvailabilityAnimating =>
            _settings.Service.TcpAvailability == NetworkAvailability.Checking;

        /// <summary>
        /// Gets tcp available text.
        /// </summary>
        public string TcpAvailabilityLabelText =>
            GetAvailabilityLabelText(_settings.Service.TcpAvailability);

        /// <summary>
        /// Get the tcp available indicator color.
        /// </summary>
        public Drawing.NColor TcpAvailabilityLabelTextColor =>
            GetAvailabilityLabelTextColor(_settings.Service.TcpAvailability);

        /// <summary>
        /// Gets the TCP in-use indicator color.
        /// </summary>
        public Drawing.NColor TcpLabelTextColor
        {
            // Checks run in a fixed order: protocol first, then reachability, then network type. A
            // protocol other than "tcp" yields the not-in-use colour before reachability is read
            // at all.
            get
            {
                // String != is an ordinal, case-sensitive comparison, so "TCP" or a null protocol
                // both count as not in use.
                if (_settings.Service.ConnectionProtocol != "tcp")
                {
                    return _settings.ColorService.NetworkDiagnosticsProtocolNotInUse;
                }

                // Read into a local so both tests below use the same value fetched once from the
                // service.
                var reachability                    = _settings.Service.ConnectionReachability;

                // An unreachable connection takes precedence over the Wi-Fi or cellular
                // distinction.
                if (!reachability.IsReachable)
                {
                    return _settings.ColorService.NetworkDiagnosticsProtocolUnreachable;
                }

                // Not WWAN is treated as Wi-Fi; only a reachable WWAN connection reaches the
                // cellular colour below.
                if (!reachability.IsWWan)
                {
                    return _settings.ColorService.NetworkDiagnosticsProtocolInUseWifi;
                }

                return _settings.ColorService.NetworkDiagnosticsProtocolInUseCellular;
            }
        }

        /// <summary>
        /// Gets a whether the wss available check is still in progress.
        /// </summary>
        public bool WssAvailabilityAnimating =>
            _settings.Service.WssAvailability == NetworkAvailability.Checking;

        /// <summary>
        /// Gets wss available text.
        /// </summary>
        public string WssAvailabilityLabelText =>
            GetAvailabilityLabelText(_settings.Service.WssAvailability);

        /// <summary>
        /// Get the wss available indicator color.
        /// </summary>
        public Drawing.NColor WssAvailabilityLabelTextColor =>
            GetAvailabilityLabelTextColor(_settings.Service.WssAvailability);

        /// <summary>
        /// Gets the WSS in-use indicator color.
        /// </summary>
        public Drawing.NColor WssLabelTextColor
        {
            // Mirrors the TCP getter with "wss" as the protocol literal; the two must be kept in
            // step when the colour rules change.
            get
            {
                // Exact ordinal match on "wss"; any other value, including null, gives the
                // not-in-use colour.
                if (_settings.Service.ConnectionProtocol != "wss")
                {
                    return _settings.ColorService.NetworkDiagnosticsProtocolNotInUse;
                }

                // Fetched once so the reachability and WWAN tests see one value.
                var reachability                    = _settings.Service.ConnectionReachability;

                // Unreachable wins over the network type check that follows.
                if (!reachability.IsReachable)
                {
                    return _settings.ColorService.NetworkDiagnosticsProtocolUnreachable;
                }

                // Any reachable connection that is not WWAN gets the Wi-Fi colour.
                if (!reachability.IsWWan)
                {
                    return _settings.ColorService.NetworkDiagnosticsProtocolInUseWifi;
                }

                return _settings.ColorService.NetworkDiagnosticsProtocolInUseCellular;
            }
        }

        /// <summary>
        /// Gets the networking section label text.
        /// </summary>
        public string SectionNetworkingLabelText =>
            _settings.I18nService.SectionDiagnosticsNetworking;

        /// <summary>
        /// Gets the other section label text.
        /// </summary>
        public string SectionOtherLabelText =>
            _settings.I18nService.SectionDiagnosticsOther;

        /// <summary>
        /// Gets the cell connection label text.
        /// </summary>
        public string DiagnosticsCellConnectionLabelText =>
            _settings.I18nService.DiagnosticsCellConnection;

        /// <summary>
        /// Gets the cell latency label text.
        /// </summary>
        public string DiagnosticsCellLatencyLabelText =>
            _settings.I18nService.DiagnosticsCellLatency;

        /// <summary>
        /// Gets the cell tcp label text.
        /// </summary>
        public string DiagnosticsCellTCPLabelText =>
            _settings.I18nService.DiagnosticsCellTCP;

        /// <summary>
        /// Gets the cell https label text.
        /// </summary>
        public string DiagnosticsCellHTTPSLabelText =>
            _settings.I18nService.DiagnosticsCellHTTPS;

        /// <summary>
        /// Gets the cell wss label text.
        /// </summary>
        public string DiagnosticsCellWSSLabelText =>
            _settings.I18nService.DiagnosticsCellWSS;
        /// <summary>
        /// Shared by the three availability labels. The enum's zero value maps to the not-ready
        /// text and Available to the ready text; every other value, such as Checking, falls through
        /// to "-".
        /// </summary>
        private string GetAvailabilityLabelText(NetworkAvailability availability) => availability switch
        {
            default(NetworkAvailability)    => _settings.I18nService.DiagnosticsNotReady,
            NetworkAvailability.Available   => _settings.I18nService.DiagnosticsReady,
            _                               => "-",
        };

        /// <summary>
        /// Uses the same three-way split as GetAvailabilityLabelText, so text and colour always
        /// agree: zero value gives DiagnosticsNo, Available gives DiagnosticsYes, any other value
        /// gives DiagnosticsUnknown.
        /// </summary>
        private Drawing.NColor GetAvailabilityLabelTextColor(NetworkAvailability availability) => availability switch
        {
            default(NetworkAvailability)    => _settings.ColorService.DiagnosticsNo,
            NetworkAvailability.Available   => _settings.ColorService.DiagnosticsYes,
            _                               => _settings.ColorService.DiagnosticsUnknown,
        };

    }
}
