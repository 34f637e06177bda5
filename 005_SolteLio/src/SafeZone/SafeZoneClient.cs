/*
 * Wraps one messaging client that reaches the server over TCP or a secure WebSocket through a
 * failover connector, and that also sends HTTP requests with basic credentials, and exposes it as
 * a single channel. The constructor builds that client from the settings, forwards
 * credential-invalidation failures to its own subscribers, and then creates the feature clients,
 * each built from this same object. The query, responder, REST, send and stanza members all pass
 * straight through to the underlying client. Connect starts the client, and disposal releases the
 * underlying client before the base cleanup runs.
 */
using System;
using System.Net;
using System.Net.Http;
using System.Net.Security;
using System.Security.Cryptography.X509Certificates;
using System.Threading.Tasks;
using SolteLio.Messaging;
using SolteLio.Messaging.Channels;
using SolteLio.Messaging.Client;
using SolteLio.Messaging.Connectors;
using SolteLio.Messaging.Http;
using SolteLio.Messaging.Modules.Sasl.Protocol;
using SolteLio.Messaging.Stanzas;
using SolteLio.Net.Http;
using SolteLio.Net.Sockets;
using SolteLio.Reactive.Subjects;
using SolteLio.SafeZone.Alerts.Service;
using SolteLio.SafeZone.Assets.Service;
using SolteLio.SafeZone.CheckIns.Service;
using SolteLio.SafeZone.Core.Service;
using SolteLio.SafeZone.Maps.Service;
using SolteLio.SafeZone.Messages.Service;
using SolteLio.SafeZone.Notifications.Service;
using SolteLio.SafeZone.Streams.Service;
using SolteLio.SafeZone.Users.Service;
using SolteLio.Threading.Tasks;

namespace SolteLio.SafeZone
{
	public sealed class SafeZoneClient : FaultableDisposableObject, IXChannel
    {
        /// <summary>
        /// Server identity given to every underlying client this class builds.
        /// </summary>
        private static readonly XServerId ServerId;

		/// <summary>
		/// Receives each failure reported by the credentials provider and republishes it through
		/// CredentialsInvalidated.
		/// </summary>
		private readonly WeakSubject<XSaslFailure> _credentialsInvalidated;
        private readonly XClient _client;

        static SafeZoneClient()
        {
	        ServerId = (XServerId)"service.example";

	        // The static constructor runs once, before the first instance is created. The handler
	        // is added to the static ServicePointManager callback, so the certificate check is
	        // applied process-wide rather than only to this client.
	        ServicePointManager.ServerCertificateValidationCallback += delegate(object sender, X509Certificate certificate, X509Chain chain, SslPolicyErrors errors)
		        {
			        return Certificates.ValidateSafeZoneCertificate(certificate, chain, errors);
		        };
        }
        
        /// <summary>
        /// Returns the credentials provider alongside the client so the constructor can subscribe
        /// to its invalidation events.
        /// </summary>
        private static (XClient, ISaslCredentialsProvider) CreateClient(SafeZoneClientSettings settings)
        {
	        // Because this is false, the WebSocket and HTTP URIs use wss and https on their
	        // default ports and TLS is required. When true, they would use ws and http on
	        // XConstants.HttpClientPort and TLS would not be required.
	        const bool isLocalDevelopment = false;
	        
			var tcpConnectorSettings = new XTcpConnectorSettings(settings.ServerHostname)
	        {
		        AllowRedirects   = true,
		        SocketProfile    = SocketProfile.Realtime
	        };
            var tcpConnector = new XTcpConnector(tcpConnectorSettings);
            
            var webSocketConnectorUri = isLocalDevelopment ? new UriBuilder("ws", settings.ServerHostname, XConstants.HttpClientPort) : new UriBuilder("wss", settings.ServerHostname);
            webSocketConnectorUri.Path = "/api/ws";
            
	        var webSocketConnectorSettings = new XWebSocketConnectorSettings(webSocketConnectorUri.Uri)
	        {
		        AllowRedirects   = true,
		        SocketProfile    = SocketProfile.Realtime
	        };
	        var webSocketConnector = new XWebSocketConnector(webSocketConnectorSettings);

	        // The TCP connector is listed ahead of the WebSocket connector in the array.
	        var connectorSettings =
		        new XFailoverConnectorSettings(new IXConnector[] { tcpConnector, webSocketConnector });
	        var connector = new XFailoverConnector(connectorSettings);

	        var httpUri = isLocalDevelopment ? new UriBuilder("http", settings.ServerHostname, XConstants.HttpClientPort) : new UriBuilder("https", settings.ServerHostname);
	        var httpCredentials = new BasicHttpCredentials(settings.UserName, settings.Password);

	        var httpClientSettings = new XHttpClientSettings(httpUri.Uri, httpCredentials);
	        
	        // The same user name and password serve both HTTP basic authentication and SCRAM
	        // login.
	        var saslCredentials = new Messaging.Modules.Sasl.Protocol.Scram.ScramCredentials(settings.UserName, settings.Password);
	        var credentialsProvider = SaslCredentialsProvider.Single(saslCredentials);

	        var clientSettings = new XClientSettings(ServerId, connector, credentialsProvider, true)
	        {
		        HttpClientSettings = httpClientSettings,
		        TrustedCertificates = Certificates.SafeZoneAuthorities,
		        PreferredLanguageCulture = settings.PreferredLanguageCulture,
		        IsTlsRequired = !isLocalDevelopment
	        };
	        
	        var client = new XClient(clientSettings);
	        return (client, credentialsProvider);
        }

        public string ServerHostname { get; }
        
        /// <summary>
        /// Inform the application when this client's credentials (user name and password) have been invalidated by the server.
        /// </summary>
        public IObservable<XSaslFailure> CredentialsInvalidated => _credentialsInvalidated.Subscriber;

        public bool IsConnected => _client.IsConnected;

        /// <summary>
        /// Only starts the client. Connection progress is observed through State, StateChanged and
        /// IsConnected.
        /// </summary>
        public void Connect()
		{	
			_client.Start();
		}
		
		public XChannelState State => _client.State;
		public IObservable<XChannelState> StateChanged => _client.StateChanged;

		/// <summary>
		/// These members are explicit interface implementations, so callers reach them only through
		/// the interface types, such as the feature clients built from this object.
		/// </summary>
		IObservable<XStanza> IXObservable.Stanzas => _client.Stanzas;

		public ISafeZoneAlertClient AlertClient { get; }
		public ISafeZoneAssetClient AssetClient { get; }
		public ISafeZoneCheckInClient CheckInClient { get; }
		public ISafeZoneCoreClient CoreClient { get; }
		public ISafeZoneMessageClient MessageClient { get; }
		public ISafeZoneNotificationClient NotificationClient { get; }
		public ISafeZoneUserClient UserClient { get; }
		public ISafeZoneStreamClient StreamClient { get; }
		public ISafeZoneMapClient MapClient { get; }

		Task IXQueryable.QueryAsync(XQueryResponse queryResponse, AsyncOptions asyncOptions)
		{
			return _client.QueryAsync(queryResponse, asyncOptions);
		}

		IDisposable IXRespondable.AddResponder(IXResponder responder)
		{
			return _client.AddResponder(responder);
		}

		Task<HttpResponseMessage> IXRestful.DeleteAsync([Relative] Uri relativeUrl, AsyncOptions asyncOptions)
		{
			return _client.DeleteAsync(relativeUrl, asyncOptions);
		}

		Task<HttpResponseMessage> IXRestful.GetAsync([Relative] Uri relativeUrl, AsyncOptions asyncOptions)
		{
			return _client.GetAsync(relativeUrl, asyncOptions);
		}

		Task<HttpResponseMessage> IXRestful.PostAsync([Relative] Uri relativeUrl, [NotNull] Func<Task<HttpContent>> contentFunction, AsyncOptions asyncOptions)
		{
			return _client.PostAsync(relativeUrl, contentFunction, asyncOptions);
		}

		Task<HttpResponseMessage> IXRestful.PutAsync([Relative] Uri relativeUrl, AsyncOptions asyncOptions)
		{
			return _client.PutAsync(relativeUrl, asyncOptions);
		}

		Task<HttpResponseMessage> IXRestful.PutAsync([Relative] Uri relativeUrl, [NotNull] Func<Task<HttpContent>> contentFunction, AsyncOptions asyncOptions)
		{
			return _client.PutAsync(relativeUrl, contentFunction, asyncOptions);
		}

		Task IXSendable.SendAsync(XStanza stanza, AsyncOptions asyncOptions)
		{
			return _client.SendAsync(stanza, asyncOptions);
		}

        /// <summary>
        /// Convenience overload that wraps the two credentials in default settings.
        /// </summary>
        public SafeZoneClient([NotNull] String userName, [NotNull] String password)
            : this(new SafeZoneClientSettings(userName, password))
        {
        }

        public SafeZoneClient([NotNull] SafeZoneClientSettings settings)
        {
	        // Created before the client is built so that the subscription further down has a
	        // target.
	        _credentialsInvalidated = new WeakSubject<XSaslFailure>();

	        var (client, credentialsProvider) = CreateClient(settings);
	        _client = client;
	        
	        // The subscription is added to Disposable so that it is released when this object is
	        // disposed.
	        Disposable.Add(credentialsProvider.CredentialsInvalidated.Subscribe(_credentialsInvalidated.OnNext));

			Faultable.TryFaultWith(_client);

			ServerHostname = settings.ServerHostname;
			// The feature clients are created last, after _client is assigned, because their calls
			// go through this object's members to _client.
			AlertClient = this.AsSafeZoneAlertClient();
			AssetClient = this.AsSafeZoneAssetClient();
			CheckInClient = this.AsSafeZoneCheckInClient();
			CoreClient = this.AsSafeZoneCoreClient();
			MessageClient = this.AsSafeZoneMessageClient();
			NotificationClient = this.AsSafeZoneNotificationClient();
			UserClient = this.AsSafeZoneUserClient();
			StreamClient = this.AsSafeZoneStreamClient();
			MapClient = this.AsSafeZoneMapClient();
        }

        protected override void OnDisposing()
        {
	        // The empty using block disposes _client at its end, before base.OnDisposing runs.
	        using (_client)
	        {
	        }

	        base.OnDisposing();
        }
    }
}
