/*
 * Builds connectors for the configured server: a TCP one, a WebSocket one derived from the HTTP
 * settings, and a failover connector over both, in that order. One counter object is passed to
 * every failover connector, and it is reset whenever the reachability provider reports a change.
 */
using System;
using SolteLio.Messaging.Connectors;
using SolteLio.Net;
using SolteLio.Net.Sockets;
using SolteLio.UI;
using PostSharp.Patterns.Contracts;

namespace SolteLio.Applications.Services
{
    public class ConnectorService : Service, IConnectorService
    {
        #region Fields

        /// <summary>
        /// Shared by every failover connector this service creates, so they all work on the same
        /// counts until OnReachabilityChanged resets them.
        /// </summary>
        readonly XFailoverConnectorCounters _counters = new XFailoverConnectorCounters();
        readonly ConnectorServiceSettings _settings;

        #endregion


        #region Constructors

        [Preserve]
        public ConnectorService([NotNull] ConnectorServiceSettings settings)
        {
            _settings = settings.AsSealed();
            Subscribe(settings.ReachabilityService.Provider.ReachabilityChanged, OnReachabilityChanged);
        }

        #endregion

        #region Properties

        /// <summary>
        /// Maps https to wss and anything else to ws. It passes -1 to UriBuilder when the port is
        /// the scheme's default, so the URI carries no port. For example, https on 443 gives wss
        /// with no port, https on 8443 keeps 8443, and http on 443 keeps 443.
        /// </summary>
        public Uri WebSocketsConnectorUri =>
            new UriBuilder
            {
                Scheme = _settings.HttpScheme == Uri.UriSchemeHttps ? "wss" : "ws",
                Host = _settings.HostName,
                Path = "/api/ws",
                Port = _settings.HttpScheme == Uri.UriSchemeHttps && _settings.HttpPort != 443 ||
                       _settings.HttpScheme == Uri.UriSchemeHttp && _settings.HttpPort != 80
                           ? _settings.HttpPort
                           : -1
            }.Uri;

        #endregion


        #region Methods

        void OnReachabilityChanged(Reachability reachability)
        {
            _counters.Reset();
        }

        public IXConnector CreateFailoverConnector()
        {
            // The TCP connector is listed before the WebSocket one, with no wait strategy and the
            // shared counters.
            var settings = new XFailoverConnectorSettings(new[] {CreateTcpConnector(), CreateWebSocketsConnector()}) {Counters = _counters, WaitStrategy = Threading.WaitStrategy.None};

            return new XFailoverConnector(settings);
        }

        public IXConnector CreateTcpConnector()
        {
            var settings = new XTcpConnectorSettings(HostName, TcpPort) {SocketProfile = SocketProfile.Realtime, AllowRedirects = true, PreferIPv4 = true};

            return new XTcpConnector(settings);
        }

        public IXConnector CreateWebSocketsConnector()
        {
            var settings = new XWebSocketConnectorSettings(WebSocketsConnectorUri) {AllowRedirects = true, PreferIPv4 = true};

            return new XWebSocketConnector(settings);
        }

        #endregion

        #region Properties

        public string HostName => _settings.HostName;

        public int HttpPort => _settings.HttpPort;

        public string HttpScheme => _settings.HttpScheme;

        public int TcpPort => _settings.TcpPort;

        #endregion
    }
}
