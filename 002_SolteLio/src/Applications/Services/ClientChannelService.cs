/*
 * Owns one long-lived messaging client built over a failover connector and exposes it as Channel,
 * running it only while at least one Enable handle is outstanding. Client settings come from the
 * injected services: endpoints, credentials, culture, reachability, HTTP and push stanzas, plus a
 * software-information initiator. Enable and Disable share a reference count and the
 * battery-statistics subscription, so the first Enable starts both and the last release stops
 * both. CreateChannel builds further independent clients from the same recipe.
 */
using System;
using System.Diagnostics;
using System.Reactive;
using System.Runtime.CompilerServices;
using SolteLio.Diagnostics;
using SolteLio.Messaging;
using SolteLio.Messaging.Channels;
using SolteLio.Messaging.Client;
using SolteLio.Messaging.Connectors;
using SolteLio.Messaging.Http;
using SolteLio.Messaging.Modules.DataForms.Protocol;
using SolteLio.Messaging.Modules.Ping.Application;
using SolteLio.Messaging.Modules.SoftwareInformation.Protocol;
using SolteLio.Messaging.Protocols;
using SolteLio.UI;
using PostSharp.Patterns.Contracts;

namespace SolteLio.Applications.Services
{
    public class ClientChannelService : Service, IClientChannelService
    {
        #region Fields

        readonly XClient _client;
        readonly ClientChannelServiceSettings _settings;

        /// <summary>
        /// Null until the first Enable; it is set when the count goes from zero to one and disposed
        /// when it returns to zero or when the service is disposed.
        /// </summary>
        IDisposable _batteryStatisticsSubscription;
        /// <summary>
        /// Number of outstanding Enable handles; the client is started and stopped only when this
        /// count crosses between zero and one.
        /// </summary>
        int _enableClientCount;

        #endregion


        #region Constructors

        [Preserve]
        public ClientChannelService([NotNull] ClientChannelServiceSettings settings)
        {
            _settings = settings.AsSealed();
            // The client is built before the Link and Bind calls below because they read from it.
            _client = CreateClient(settings.ConnectorService.CreateFailoverConnector());
            Channel = _client;

            _client.IgnoreFaulted();

            // Both links target CredentialsState because that property combines the provider's
            // CredentialsError with the channel state.
            Link(_settings.CredentialsProviderService.CredentialsProvider, x => nameof(x.CredentialsError), "CredentialsState");
            Link(_client.StateChanged, "CredentialsState");

            // Keeps the client's preferred language in step with later culture changes;
            // CreateClient only copies the value present at build time.
            Bind(settings.CultureService, x => nameof(x.LanguageCulture), x => x.LanguageCulture, x => { _client.PreferredLanguageCulture = x; });

            Disposable.Add(_client.AddResponder(new PingResponder()));
            Disposable.Add(_client);
        }

        #endregion


        #region Protected Methods

        protected override void OnDisposing()
        {
            // A using block on a null reference does nothing, so this works for a service that was
            // never enabled.
            using (_batteryStatisticsSubscription) { }

            base.OnDisposing();
        }

        #endregion


        #region Methods

        /// <summary>
        /// Builds a new, unstarted client for any connector; the constructor uses it for the shared
        /// client and CreateChannel for extra ones.
        /// </summary>
        public XClient CreateClient([NotNull] IXConnector connector)
        {
            var serverUri = new UriBuilder(_settings.ConnectorService.HttpScheme,
                                           _settings.ConnectorService.HostName,
                                           _settings.ConnectorService.HttpPort).Uri;

            // While a debugger is attached, the connect and write hard timeouts are TimeSpan.Zero
            // instead of 90 s and 30 s; the soft timeouts stay the same either way.
            var settings = new XClientSettings(_settings.ServerId, connector, _settings.CredentialsProviderService.CredentialsProvider, false)
                           {
                               IsScarAllowed = true,

                               IsTlsRequired = _settings.IsTlsRequired,

                               ConnectSoftTimeout = TimeSpan.FromSeconds(13),
                               ConnectHardTimeout = Debugger.IsAttached ? TimeSpan.Zero : TimeSpan.FromSeconds(90),

                               OpenSoftTimeout = TimeSpan.Zero,
                               OpenHardTimeout = TimeSpan.Zero,

                               ReadSoftTimeout = TimeSpan.FromSeconds(2),

                               WriteSoftTimeout = TimeSpan.FromSeconds(1),
                               WriteHardTimeout = Debugger.IsAttached ? TimeSpan.Zero : TimeSpan.FromSeconds(30),

                               PreferredKeepaliveInterval = TimeSpan.FromSeconds(30),

                               ReachabilityProvider = _settings.ReachabilityService.Provider,

                               MinTimeBeforeWrite = TimeSpan.Zero,
                               MaxTimeBeforeWrite = TimeSpan.Zero,

                               TrustedCertificates = Certificates.SafeZoneAuthorities,

                               PreferredLanguageCulture = _settings.CultureService.LanguageCulture,

                               HttpClientSettings = new XHttpClientSettings(serverUri, _settings.HttpService.CredentialsProvider, false),

                               ProtocolProviders = new[]
                                                   {
                                                       CreateSoftwareInfoInitiator(),
                                                   },

                               ExternalStanzaObservables = new[]
                                                           {
                                                               _settings.PushStanzaService.Stanzas
                                                           }
                           };

            return new XClient(settings);
        }

        /// <summary>
        /// Puts the six fields from the software info service into a data form, and returns a
        /// provider that creates a SoftwareInfoInitiator for each stream, all sharing this one
        /// XSoftwareInfo.
        /// </summary>
        XProtocolInitiatorProvider CreateSoftwareInfoInitiator()
        {
            var softwareInfo = new XSoftwareInfo
                               {
                                   DataForm = new XDataForm
                                              {
                                                  {XSoftwareInfoFields.SoftwareId, _settings.SoftwareInfoService.SoftwareId},
                                                  {XSoftwareInfoFields.Hardware, _settings.SoftwareInfoService.Hardware},
                                                  {XSoftwareInfoFields.OperatingSystem, _settings.SoftwareInfoService.OperatingSystem},
                                                  {XSoftwareInfoFields.OperatingSystemVersion, _settings.SoftwareInfoService.OperatingSystemVersion},
                                                  {XSoftwareInfoFields.Software, _settings.SoftwareInfoService.Software},
                                                  {XSoftwareInfoFields.SoftwareVersion, _settings.SoftwareInfoService.SoftwareVersion}
                                              }.WithoutMetadata()
                               };

            return XProtocolInitiatorProvider.Function(stream => new SoftwareInfoInitiator(softwareInfo, stream));
        }

        /// <summary>
        /// Only the decrement that reaches zero stops the client and disposes the battery
        /// subscription. With two handles open, releasing the first leaves the count at one and
        /// changes nothing.
        /// </summary>
        void Disable()
        {
            Dispatcher.Invoke(() =>
                              {
                                  if (--_enableClientCount == 0)
                                  {
                                      _client.Stop();
                                      _batteryStatisticsSubscription.Dispose();

                                      Tracer.For(this).Verbose("Stopped client.");
                                  }
                              });
        }

        /// <summary>
        /// Returns a separate client that is started at once; it is not tracked by the Enable count
        /// and is not added to this service's disposables.
        /// </summary>
        public IXChannel CreateChannel([NotNull] IXConnector connector)
        {
            return Guard.New(() => CreateClient(connector)).Do(x => x.Start()).Get();
        }

        /// <summary>
        /// Only the call that raises the count from zero to one starts the client and activates the
        /// battery statistics context. Each call returns its own handle, and disposing that handle
        /// runs Disable.
        /// </summary>
        public IDisposable Enable()
        {
            return Dispatcher.Invoke(() =>
                                     {
                                         if (++_enableClientCount == 1)
                                         {
                                             _client.Start();
                                             _batteryStatisticsSubscription = _settings.BatteryStatisticsService.ActivateContext("ClientChannelService.Enabled");

                                             Tracer.For(this).Verbose("Started client.");
                                         }

                                         return SolteLio.Disposable.WithFinalizer(SolteLio.Disposable.Delegate(Disable));
                                     });
        }

        #endregion

        #region Properties

        public IXChannel Channel { get; }
        public string ChannelProtocol => _client.Protocol;
        public Net.Reachability ChannelReachability => _client.Reachability;
        /// <summary>
        /// Valid needs both no credentials error and an open channel. Any error gives Invalid
        /// whatever the state, and no error with a channel that is not open gives Unknown.
        /// </summary>
        public CredentialsState CredentialsState => _settings.CredentialsProviderService.CredentialsProvider.CredentialsError == null && Channel.State == XChannelState.Open ? CredentialsState.Valid :
                                                    _settings.CredentialsProviderService.CredentialsProvider.CredentialsError != null ? CredentialsState.Invalid :
                                                    CredentialsState.Unknown;
        public XServerId ServerId => _settings.ServerId;

        #endregion
    }
}
