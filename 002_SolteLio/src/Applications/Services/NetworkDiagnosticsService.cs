/*
 * Tracks the health of the client's network connection and exposes it as observable properties.
 * Three event-triggered probes test HTTP, TCP and WebSockets reachability of the configured host,
 * and a recurring ping on the live client channel measures latency every three seconds. The probe
 * and latency results are combined with device reachability, channel state and credentials state
 * into derived quality and status values. A shared cancellation source lets a new round of checks,
 * or disabling, abort the checks in flight. Each probe restores its previous result when it is
 * aborted that way.
 */
using SolteLio.Diagnostics;
using SolteLio.Messaging.Channels;
using SolteLio.Messaging.Connectors;
using SolteLio.Messaging.Http;
using SolteLio.Messaging.Modules.Ping.Protocol;
using SolteLio.Messaging.Modules.Security.Protocol;
using SolteLio.Messaging.Modules.Subscribe.Protocol;
using SolteLio.Messaging.Modules.Unsubscribe.Protocol;
using SolteLio.Net;
using SolteLio.Threading;
using SolteLio.Threading.Tasks;
using System;
using System.Reactive.Linq;
using System.Threading;
using System.Threading.Tasks;
using Traverse.Core.TransmissionModel.Messages.Protocol;
using Traverse.Core.TransmissionModel.Messages.Protocol.Properties;

namespace SolteLio.Applications.Services
{
    [CancelAsync(AttributeTargetMembers = "regex:^.+Async$", AttributeTargetParameters = "regex:^(cancellationToken|asyncOptions)$")]
    public class NetworkDiagnosticsService : DiagnosticsService, INetworkDiagnosticsService
    {
        /// <summary>
        /// Period of the recurring latency ping that the constructor starts.
        /// </summary>
        private static readonly TimeSpan CheckLatencyPeriod = TimeSpan.FromSeconds(3.0);
        private static readonly TimeSpan GoodLatency = TimeSpan.FromSeconds(1.0);
        private static readonly TimeSpan PoorLatency = TimeSpan.FromSeconds(3.0);
        /// <summary>
        /// Used both as the timeout of every probe and ping and as the top latency limit in
        /// ConnectionQuality.
        /// </summary>
        private static readonly TimeSpan UnavailableLatency = TimeSpan.FromSeconds(30.0);
        private static readonly TimeSpan VeryGoodLatency = TimeSpan.FromMilliseconds(500.0);

        /// <summary>
        /// Shared by all checks: each check reads its token when it starts, so cancelling it aborts
        /// only the checks already running.
        /// </summary>
        private readonly AutoResetCancellationTokenSource _checkCts = new AutoResetCancellationTokenSource();
        private readonly EventTask _checkHttpEventTask;
        private readonly EventTask _checkTcpEventTask;
        private readonly EventTask _checkWebSocketsEventTask;
        private readonly NetworkDiagnosticsServiceSettings _settings;
        private IDisposable? _clientSubscription;
        private NetworkAvailability _httpAvailability;
        private TimeSpan? _latency;
        private Reachability _reachability;
        private NetworkAvailability _tcpAvailability;
        private NetworkAvailability _webSocketsAvailability;

        /// <summary>
        /// Reachability is seeded from the provider's current value and later kept up to date by
        /// OnReachabilityChanged. Each transport probe runs on its own event task and waits until
        /// it is signalled by Check or OnEnabled. The Link calls tie each derived property to the
        /// sources its getter reads. The latency task is added to Disposable so that it stops when
        /// the service is disposed.
        /// </summary>
        [Preserve]
        public NetworkDiagnosticsService([NotNull] NetworkDiagnosticsServiceSettings settings) : base(settings.EventBrokerService)
        {
            _settings = settings;
            _reachability = settings.ReachabilityService.Provider.Reachability;
            _checkHttpEventTask = EventTask.StartNew(CheckHttpConnectivityAsync, Faultable);
            _checkTcpEventTask = EventTask.StartNew(CheckTcpConnectivityAsync, Faultable);
            _checkWebSocketsEventTask = EventTask.StartNew(CheckWebSocketsConnectivityAsync, Faultable);
            this.Link(nameof(ConnectionLatency), nameof(ConnectionQuality));
            this.Link(nameof(Reachability), nameof(ConnectionQuality));
            this.Link(nameof(Reachability), nameof(ConnectionStatus));
            this.Link(_settings.ClientChannelService, x => nameof(IClientChannelService.CredentialsState), nameof(ConnectionStatus));
            this.Link(_settings.ClientChannelService.Channel.StateChanged, nameof(ConnectionQuality));
            this.Link(_settings.ClientChannelService.Channel.StateChanged, nameof(ConnectionStatus));
            this.Link(_settings.ClientChannelService.Channel.StateChanged, nameof(ConnectionProtocol));
            this.Link(_settings.ClientChannelService.Channel.StateChanged, nameof(ConnectionReachability));
            Subscribe(settings.ReachabilityService.Provider.ReachabilityChanged, OnReachabilityChanged);
            Disposable.Add(RecurringTask.StartNew(CheckLatencyAsync, CheckLatencyPeriod, Faultable));
        }

        /// <summary>
        /// The nested usings dispose from the inside out. The in-flight checks are cancelled first,
        /// then the cancellation source is disposed, then the WebSockets, TCP and HTTP event tasks,
        /// and base disposal runs last.
        /// </summary>
        protected override void OnDisposing()
        {
            using (_checkHttpEventTask)
            {
                using (_checkTcpEventTask)
                {
                    using (_checkWebSocketsEventTask)
                    {
                        using (_checkCts)
                        {
                            _checkCts.Cancel();
                        }
                    }
                }
            }
            base.OnDisposing();
        }
        private Reachability Reachability { get => Get(ref _reachability); set => Set(ref _reachability, value); }

        /// <summary>
        /// The cancel comes before the signals, so any check still running sees its old token as
        /// cancelled and restores its previous availability instead of reporting a stale result.
        /// The signalled tasks then start fresh runs with the current token.
        /// </summary>
        protected void Check()
        {
            _checkCts.Cancel();
            _checkHttpEventTask.Set();
            _checkTcpEventTask.Set();
            _checkWebSocketsEventTask.Set();
        }

        /// <summary>
        /// Probes a transport on a separate channel built from the given connector, not on the live
        /// client channel, and disposes that channel when the ping finishes or fails.
        /// </summary>
        private async Task CheckConnectivityAsync([NotNull] IXConnector connector, CancellationToken checkToken, [CancelAsync] AsyncOptions asyncOptions)
        {
            using var channel = _settings.ClientChannelService.CreateChannel(connector);
            channel.IgnoreFaulted();
            await CheckConnectivityAsync(channel, checkToken, asyncOptions);
        }

        /// <summary>
        /// Pings with a token linked to three sources: the check token, a 30 s timeout and the
        /// caller's token. Any of them ends the wait. The result is the measured ping time.
        /// </summary>
        private static async Task<TimeSpan> CheckConnectivityAsync([NotNull] IXQueryable queryable, CancellationToken checkToken, [CancelAsync] AsyncOptions asyncOptions)
        {
            using var timeoutCts = new CancellationTokenSource();
            using var _ = timeoutCts.CancelAfterEx(UnavailableLatency);
            using var combinedCts = CancellationTokenSource.CreateLinkedTokenSource(checkToken, timeoutCts.Token, asyncOptions.CancellationToken);
            try
            {
                return await queryable.PingAsync(asyncOptions.With(combinedCts.Token));
            }
            catch (OperationCanceledException)
            {
                // A timeout is turned into TimeoutException so that callers can tell an
                // unresponsive peer (Unavailable) from a cancelled check. Cancellation from any
                // other source propagates unchanged.
                if (timeoutCts.IsCancellationRequested)
                {
                    throw new TimeoutException();
                }
                throw;
            }
        }

        private static async Task CheckConnectivityAsync([NotNull] XHttpClient restful, CancellationToken checkToken, [CancelAsync] AsyncOptions asyncOptions)
        {
            // Any HTTP answer from the server's base address shows connectivity; the probe has the
            // same timeout as a ping.
            using var timeoutCts = new CancellationTokenSource();
            using var _ = timeoutCts.CancelAfterEx(UnavailableLatency);
            using var combinedCts = CancellationTokenSource.CreateLinkedTokenSource(checkToken, timeoutCts.Token, asyncOptions.CancellationToken);
            try
            {
                // The response is disposed at once without reading its content.
                using var response = await restful.GetAsync(new Uri(string.Empty, UriKind.Relative), asyncOptions.With(combinedCts.Token));
            }
            catch (OperationCanceledException) when (timeoutCts.IsCancellationRequested)
            {
                throw new TimeoutException();
            }
        }

        private async Task CheckHttpConnectivityAsync([CancelAsync] AsyncOptions asyncOptions)
        {
            // When the service is disabled the run does nothing and the availability keeps its
            // last value.
            if (IsEnabled)
            {
                var checkToken = _checkCts.Token;
                // Saved so that a check aborted by Check or OnDisabled can put back the value it
                // had before it showed Checking.
                var httpsAvailability = HttpsAvailability;
                try
                {
                    // The target is the connector service's HTTP scheme, host name and port, with
                    // an empty path.
                    var uri = new UriBuilder(_settings.ConnectorService.HttpScheme, _settings.ConnectorService.HostName, _settings.ConnectorService.HttpPort).Uri;
                    using var client = new XHttpClient(new XHttpClientSettings(uri, _settings.HttpService.CredentialsProvider, false));
                    // This is set only after the client is built, so an exception while building
                    // the URI or client skips Checking and ends in the general catch as
                    // Unavailable.
                    HttpsAvailability = NetworkAvailability.Checking;
                    await CheckConnectivityAsync(client, checkToken, asyncOptions);
                    HttpsAvailability = NetworkAvailability.Available;
                }
                catch (OperationCanceledException)
                {
                    // Cancellation that did not come from the check token, for example through
                    // asyncOptions, marks HTTPS as Unavailable and is rethrown to the event task.
                    if (!checkToken.IsCancellationRequested)
                    {
                        HttpsAvailability = NetworkAvailability.Unavailable;
                        throw;
                    }
                    // The check was superseded, so it leaves no Checking value behind.
                    HttpsAvailability = httpsAvailability;
                }
                catch (TimeoutException)
                {
                    HttpsAvailability = NetworkAvailability.Unavailable;
                }
                catch (Exception ex)
                {
                    // Any other failure is logged and treated as unreachable.
                    Tracer.For(this).With(ex).Error("Failed to check HTTP connectivity.");
                    HttpsAvailability = NetworkAvailability.Unavailable;
                }
            }
        }

        private async Task CheckLatencyAsync([CancelAsync] AsyncOptions asyncOptions)
        {
            if (IsEnabled)
            {
                var checkToken = _checkCts.Token;
                try
                {
                    // Pings the live client channel. The returned round-trip time becomes
                    // ConnectionLatency, which drives ConnectionQuality.
                    var latency = await CheckConnectivityAsync(_settings.ClientChannelService.Channel, checkToken, asyncOptions);
                    ConnectionLatency = latency;
                }
                catch (OperationCanceledException)
                {
                    // When the check token was cancelled, the previous latency is kept unchanged.
                    // Any other cancellation propagates to the recurring task.
                    if (!checkToken.IsCancellationRequested)
                    {
                        throw;
                    }
                }
                catch (TimeoutException)
                {
                    // A null latency makes ConnectionQuality report Unavailable.
                    ConnectionLatency = null;
                }
                catch (Exception ex)
                {
                    Tracer.For(this).With(ex).Error("Failed to check connection latency.");
                    ConnectionLatency = null;
                }
            }
        }

        /// <summary>
        /// Follows the same state pattern as the HTTP check (Checking, then Available or
        /// Unavailable, with a restore when cancelled), but pings over a fresh TCP connector.
        /// </summary>
        private async Task CheckTcpConnectivityAsync([CancelAsync] AsyncOptions asyncOptions)
        {
            if (IsEnabled)
            {
                var checkToken = _checkCts.Token;
                var tcpAvailability = TcpAvailability;
                try
                {
                    TcpAvailability = NetworkAvailability.Checking;
                    await CheckConnectivityAsync(_settings.ConnectorService.CreateTcpConnector(), checkToken, asyncOptions);
                    TcpAvailability = NetworkAvailability.Available;
                }
                catch (OperationCanceledException)
                {
                    if (!checkToken.IsCancellationRequested)
                    {
                        TcpAvailability = NetworkAvailability.Unavailable;
                        throw;
                    }
                    TcpAvailability = tcpAvailability;
                }
                catch (TimeoutException)
                {
                    TcpAvailability = NetworkAvailability.Unavailable;
                }
                catch (Exception ex)
                {
                    Tracer.For(this).With(ex).Error("Failed to check TCP connectivity.");
                    TcpAvailability = NetworkAvailability.Unavailable;
                }
            }
        }

        /// <summary>
        /// Follows the same pattern as the TCP check, using a WebSockets connector.
        /// </summary>
        private async Task CheckWebSocketsConnectivityAsync([CancelAsync] AsyncOptions asyncOptions)
        {
            if (IsEnabled)
            {
                var checkToken = _checkCts.Token;
                var webSocketsAvailability = WssAvailability;
                try
                {
                    WssAvailability = NetworkAvailability.Checking;
                    await CheckConnectivityAsync(_settings.ConnectorService.CreateWebSocketsConnector(), checkToken, asyncOptions);
                    WssAvailability = NetworkAvailability.Available;
                }
                catch (OperationCanceledException)
                {
                    if (!checkToken.IsCancellationRequested)
                    {
                        WssAvailability = NetworkAvailability.Unavailable;
                        throw;
                    }
                    WssAvailability = webSocketsAvailability;
                }
                catch (TimeoutException)
                {
                    WssAvailability = NetworkAvailability.Unavailable;
                }
                catch (Exception ex)
                {
                    Tracer.For(this).With(ex).Error("Failed to check WebSockets connectivity.");
                    WssAvailability = NetworkAvailability.Unavailable;
                }
            }
        }

        /// <summary>
        /// Releasing the subscription returned by Enable gives up this service's hold on the client
        /// channel. Cancelling stops the checks in flight, and they restore their earlier values.
        /// </summary>
        protected override void OnDisabled()
        {
            _clientSubscription?.Dispose();
            _clientSubscription = null;
            _checkCts.Cancel();
        }

        protected override void OnEnabled()
        {
            // The ??= stops a repeated enable from taking a second subscription while one is still
            // held. Only the three transport probes are signalled here, because latency runs on
            // its own period.
            _clientSubscription ??= _settings.ClientChannelService.Enable();
            _checkHttpEventTask.Set();
            _checkTcpEventTask.Set();
            _checkWebSocketsEventTask.Set();
        }

        /// <summary>
        /// When the device becomes unreachable, all three transports are marked Unavailable without
        /// probing. When it becomes reachable again, a full new round of checks runs.
        /// </summary>
        private void OnReachabilityChanged(Reachability reachability)
        {
            Reachability = reachability;
            if (!reachability.IsReachable)
            {
                HttpsAvailability = NetworkAvailability.Unavailable;
                TcpAvailability = NetworkAvailability.Unavailable;
                WssAvailability = NetworkAvailability.Unavailable;
            }
            else
            {
                Check();
            }
        }

        protected override void OnRefresh()
        {
            Check();
        }

        public TimeSpan? ConnectionLatency { get => Get(ref _latency); private set => Set(ref _latency, value); }

        public string ConnectionProtocol => _settings.ClientChannelService.ChannelProtocol;

        /// <summary>
        /// The device must be reachable and the channel not Closed; the latency is then graded
        /// against the thresholds, each limit being inclusive. For example, 400 ms gives VeryGood,
        /// 700 ms Good, 2 s Poor, 5 s VeryPoor, and null Unavailable.
        /// </summary>
        public NetworkDiagnosticsQuality ConnectionQuality
        {
            get
            {
                if (!Reachability.IsReachable)
                {
                    return NetworkDiagnosticsQuality.Unavailable;
                }
                else if (_settings.ClientChannelService.Channel.State == XChannelState.Closed)
                {
                    return NetworkDiagnosticsQuality.Unavailable;
                }
                var latency = ConnectionLatency;
                return latency == null || latency > UnavailableLatency
                    ? NetworkDiagnosticsQuality.Unavailable
                    : latency > PoorLatency
                        ? NetworkDiagnosticsQuality.VeryPoor
                        : latency > GoodLatency
                            ? NetworkDiagnosticsQuality.Poor
                            : latency > VeryGoodLatency
                                ? NetworkDiagnosticsQuality.Good
                                : NetworkDiagnosticsQuality.VeryGood;
            }
        }

        public Reachability ConnectionReachability => _settings.ClientChannelService.ChannelReachability;

        /// <summary>
        /// The checks run in order, so a closed channel or an unreachable device reports
        /// Disconnected even when the credentials are invalid. InvalidCredentials is reported only
        /// on an open channel.
        /// </summary>
        public NetworkDiagnosticsStatus ConnectionStatus
        {
            get
            {
                if (!Reachability.IsReachable)
                {
                    return NetworkDiagnosticsStatus.Disconnected;
                }
                else if (_settings.ClientChannelService.Channel.State == XChannelState.Closed)
                {
                    return NetworkDiagnosticsStatus.Disconnected;
                }
                else if (_settings.ClientChannelService.CredentialsState == CredentialsState.Invalid)
                {
                    return NetworkDiagnosticsStatus.InvalidCredentials;
                }
                else
                {
                    return NetworkDiagnosticsStatus.Connected;
                }
            }
        }

        /// <summary>
        /// The setter is private: only the HTTP check and OnReachabilityChanged change this value,
        /// and TCP and WSS follow the same rule with their own checks.
        /// </summary>
        public NetworkAvailability HttpsAvailability { get => Get(ref _httpAvailability); private set => Set(ref _httpAvailability, value); }

        public NetworkAvailability TcpAvailability { get => Get(ref _tcpAvailability); private set => Set(ref _tcpAvailability, value); }

        public NetworkAvailability WssAvailability { get => Get(ref _webSocketsAvailability); private set => Set(ref _webSocketsAvailability, value); }
    }
}
