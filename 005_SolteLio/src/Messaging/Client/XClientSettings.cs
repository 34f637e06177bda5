using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Net.Security;
using System.Security.Cryptography.X509Certificates;

using SolteLio.Messaging.Connectors;
using SolteLio.Messaging.Http;
using SolteLio.Messaging.Modules.Sasl.Protocol;
using SolteLio.Messaging.Protocols;
using SolteLio.Messaging.Stanzas;
using SolteLio.Messaging.Streams;
using SolteLio.Net;
using SolteLio.Threading;

namespace SolteLio.Messaging.Client {

	/// <summary>
	///   Settings for use when negotiating connections and streams.
	/// </summary>
	public class XClientSettings : XSettings {

		#region Static Fields

		/// <summary>
		///   The default exception handler for connectors.
		/// </summary>
		public static readonly IExceptionHandler DefaultConnectorExceptionHandler;

		/// <summary>
		///   The default exception handler for streams.
		/// </summary>
		public static readonly IExceptionHandler DefaultStreamExceptionHandler;

		#endregion

		/// <summary>
		///   Static constructor.
		/// </summary>
		static XClientSettings() {
			// Both defaults point at the same ExceptionHandler.Default instance; swapping one of
			// these fields for a stateful handler would not affect the other.
			DefaultConnectorExceptionHandler = ExceptionHandler.Default;
			DefaultStreamExceptionHandler = ExceptionHandler.Default;
		}

		/// <summary>
		///   Instantiates a new instance of the <see cref = "XClientSettings" /> class, providing it with
		///   a single value-type SASL credentials provider.
		/// </summary>
		/// <param name = "serverId">The server and hostname of the endpoint to connect to.</param>
		/// <param name = "connector">The connector to use for communicating with the server.</param>
		/// <param name = "saslCredentials">The SASL credentials.</param>
		public XClientSettings(XServerId serverId, IXConnector connector, ISaslCredentials saslCredentials) : this(
			serverId, connector, Modules.Sasl.Protocol.SaslCredentialsProvider.Single(saslCredentials)
		, true) {
		}

		/// <summary>
		///   Instantiates a new instance of the <see cref = "XClientSettings" /> class.
		/// </summary>
		/// <param name = "serverId">The server and hostname of the endpoint to connect to.</param>
		/// <param name = "connector">The connector to use for communicating with the server.</param>
		/// <param name = "saslCredentialsProvider">The SASL credentials provider.</param>
		/// <param name = "ownsProvider">Whether this client settings object controls the life of the SASL credentials.</param>
		public XClientSettings([NotNull] XServerId serverId, [NotNull] IXConnector connector,
			[NotNull] ISaslCredentialsProvider saslCredentialsProvider, bool ownsProvider
		) {
			ServerId = serverId;
			Connector = connector;
			SaslCredentialsProvider = saslCredentialsProvider;
			// When true, this object controls the life of the provider; the single-credentials
			// constructor always passes true because it creates the provider itself.
			OwnsCredentialsProvider = ownsProvider;
		}

		/// <summary>
		///   Gets the server to connect to.
		/// </summary>
		public XServerId ServerId {
			get;
		}

		/// <summary>
		///   Gets the connector for the communication channel to the server.
		/// </summary>
		public IXConnector Connector {
			get;
		}

		/// <summary>
		///   Gets the provider of <see cref = "ISaslCredentials" /> to use when authenticating to the server.
		/// </summary>
		public ISaslCredentialsProvider SaslCredentialsProvider {
			get;
		}

		/// <summary>
		///   Gets whether this settings object owns the SASL credentials provider.
		/// </summary>
		public bool OwnsCredentialsProvider {
			get;
		}

		/// <summary>
		///  Gets or sets the HTTP client settings for servers utilizing binding over HTTP.
		/// </summary>
		public XHttpClientSettings HttpClientSettings {
			get; set;
		}

		/// <summary>
		///  Gets or sets whether query cancellation messages issued by the client may be performed by GET HTTP requests.
		/// </summary>
		public bool AllowGetQueryCancellation {
			// GET cancellation is allowed by default while SET cancellation is not.
			get; set;
		} = true;

		/// <summary>
		///  Gets or sets whether query cancellation messages issued by the client may be performed by SET HTTP requests.
		/// </summary>
		public bool AllowSetQueryCancellation {
			get; set;
		}

		/// <summary>
		///  Gets or sets whether the client is allowed to bypass TLS and authenticate to a badly-behaving server using SCRAM non-TLS extensions.
		/// </summary>
		public bool IsScarAllowed {
			get; set;
		}

		/// <summary>
		///  Gets or sets whether the client will require TLS negotiation to continue before sending SASL credentials to
		///  the peer.
		/// </summary>
		public bool IsTlsRequired {
			// Defaults to true, so credentials are held back until TLS is negotiated unless this
			// is turned off explicitly.
			get; set;
		} = true;

		/// <summary>
		///   Gets or sets the enumerable collection of client certificates to be presented to the server.
		/// </summary>
		public IEnumerable<X509Certificate2> ClientCertificates {
			get {
				return _clientCertificates;
			}
			set {
				// Null is stored as an empty sequence so consumers can enumerate without a null
				// check; the sequence itself is kept as given, so a lazy query is re-evaluated on
				// every enumeration.
				_clientCertificates = value ?? Enumerable.Empty<X509Certificate2>();
			}
		}

		/// <summary>
		///   Gets or sets the enumerable collection of certificates that will be implicitly trusted by the client
		///   when evaluating TLS negotiation.
		/// </summary>
		public IEnumerable<X509Certificate2> TrustedCertificates {
			get {
				return _trustedCertificates;
			}
			set {
				// Null becomes an empty sequence, meaning no certificate is trusted implicitly;
				// validation then rests on the remote validation callback or the platform default.
				_trustedCertificates = value ?? Enumerable.Empty<X509Certificate2>();
			}
		}

		/// <summary>
		///   Gets or sets the callback used to select the client certificate to be presented to a server requesting so.
		/// </summary>
		public LocalCertificateSelectionCallback LocalCertificateSelectionCallback {
			get;
			set;
		}

		/// <summary>
		///   Gets or sets the callback used to evaluate a certificate provided by the server.
		/// </summary>
		public RemoteCertificateValidationCallback RemoteCertificateValidationCallback {
			get;
			set;
		}

		/// <summary>
		///   Gets or sets the soft timeout for when establishing a connection.
		/// </summary>
		[GreaterThanOrEqualToTimeSpanZeroAttribute]
		public TimeSpan ConnectSoftTimeout {
			get {
				return _connectSoftTimeout;
			}
			set {
				_connectSoftTimeout = value;
			}
		}

		/// <summary>
		///   Gets or sets the hard timeout for when establishing a connection.
		/// </summary>
		[GreaterThanOrEqualToTimeSpanZeroAttribute]
		public TimeSpan ConnectHardTimeout {
			get {
				return _connectHardTimeout;
			}
			set {
				_connectHardTimeout = value;
			}
		}

		/// <summary>
		///   Gets or sets the hard timeout for when opening a streams connection.
		/// </summary>
		[GreaterThanOrEqualToTimeSpanZeroAttribute]
		public TimeSpan OpenHardTimeout {
			get {
				return _openHardTimeout;
			}
			set {
				_openHardTimeout = value;
			}
		}

		/// <summary>
		///   Gets or sets the soft timeout for when opening a streams connection.
		/// </summary>
		[GreaterThanOrEqualToTimeSpanZeroAttribute]
		public TimeSpan OpenSoftTimeout {
			get {
				return _openSoftTimeout;
			}
			set {
				_openSoftTimeout = value;
			}
		}

		/// <summary>
		///   Gets or sets the hard timeout for when performing serial read operations.
		/// </summary>
		[GreaterThanOrEqualToTimeSpanZeroAttribute]
		public TimeSpan ReadHardTimeout {
			get {
				return _readHardTimeout;
			}
			set {
				_readHardTimeout = value;
			}
		}

		/// <summary>
		///   Gets or sets the soft timeout for when performing serial read operations.
		/// </summary>
		[GreaterThanOrEqualToTimeSpanZeroAttribute]
		public TimeSpan ReadSoftTimeout {
			get {
				return _readSoftTimeout;
			}
			set {
				_readSoftTimeout = value;
			}
		}

		/// <summary>
		///   Gets or sets the hard timeout for when performing serial write operations.
		/// </summary>
		[GreaterThanOrEqualToTimeSpanZeroAttribute]
		public TimeSpan WriteHardTimeout {
			get {
				return _writeHardTimeout;
			}
			set {
				_writeHardTimeout = value;
			}
		}

		/// <summary>
		///   Gets or sets the soft timeout for when performing serial write operations.
		/// </summary>
		[GreaterThanOrEqualToTimeSpanZeroAttribute]
		public TimeSpan WriteSoftTimeout {
			get {
				return _writeSoftTimeout;
			}
			set {
				_writeSoftTimeout = value;
			}
		}

		/// <summary>
		///   Gets or sets the maximum number of stanzas that can be read in a single batch.
		/// </summary>
		[GreaterThanAttribute(0L)]
		public int MaxStanzasPerRead {
			get {
				return _maxStanzasPerRead;
			}
			set {
				_maxStanzasPerRead = value;
			}
		}

		/// <summary>
		///   Gets or sets the maximum number of stanzas that should be written in a single batch.
		/// </summary>
		[GreaterThanAttribute(0L)]
		public int MaxStanzasPerWrite {
			get {
				return _maxStanzasPerWrite;
			}
			set {
				_maxStanzasPerWrite = value;
			}
		}

		/// <summary>
		///   Gets or sets the maximum time to wait before a partial batch is written to the remote endpoint.
		/// </summary>
		[GreaterThanOrEqualToTimeSpanZeroAttribute]
		public TimeSpan MaxTimeBeforeWrite {
			get {
				return _maxTimeBeforeWrite;
			}
			set {
				_maxTimeBeforeWrite = value;
			}
		}

		/// <summary>
		///   Gets or sets the minimum time to wait before a partial batch is written to the remote endpoint.
		/// </summary>
		[GreaterThanOrEqualToTimeSpanZeroAttribute]
		public TimeSpan MinTimeBeforeWrite {
			get {
				return _minTimeBeforeWrite;
			}
			set {
				_minTimeBeforeWrite = value;
			}
		}

		/// <summary>
		///   Gets or sets the ordered collection of compression methods to use when
		///   negotiating compression over a stream.
		/// </summary>
		public IEnumerable<string> PreferredCompressionMethods {
			// Unlike the other collections, this one has no null fallback and starts out null, so
			// consumers must handle null here.
			get;
			set;
		}

		/// <summary>
		///   Gets or sets the time interval to perform keepalive checks upon an idle stream.
		/// </summary>
		[GreaterThanTimeSpanZeroAttribute]
		public TimeSpan? PreferredKeepaliveInterval {
			// Null means no keepalive interval is preferred; a value, when set, must be strictly
			// positive.
			get;
			set;
		}

		/// <summary>
		///   Gets or sets the preferred culture to use when negotiating preferred languages.
		/// </summary>
		/// <exception cref = "ArgumentException">The <see cref = "CultureInfo.Name" /> property is empty.</exception>
		public CultureInfo PreferredLanguageCulture {
			get {
				return _preferredLanguageCulture;
			}
			set {
				if (value != null) {
					// A non-null culture with an empty Name is rejected, so the invariant culture
					// cannot be set this way; assigning null instead resets the value to "en".
					Validate.Argument.IsNotEmpty("value.Name", value.Name);
				}

				// Null means "use the default" rather than "no preference", so the getter never
				// returns null and callers need no null check.
				_preferredLanguageCulture = value ?? CultureInfo.GetCultureInfo("en");
			}
		}

		/// <summary>
		///   Gets or sets the wait strategy to use for each consecutive failed connection attempt.
		/// </summary>
		[NotNull]
		public IWaitStrategy ConnectWaitStrategy {
			get {
				return _connectWaitStrategy;
			}
			set {
				_connectWaitStrategy = value;
			}
		}

		/// <summary>
		///   Gets or sets the exception handler for connector errors.
		/// </summary>
		public IExceptionHandler ConnectorExceptionHandler {
			get {
				// A null handler falls back to the shared static default at read time, so
				// assigning null restores the default and the getter never returns null.
				return _connectorExceptionHandler ?? DefaultConnectorExceptionHandler;
			}
			set {
				_connectorExceptionHandler = value;
			}
		}

		/// <summary>
		///   Gets or sets the exception handler for stream errors.
		/// </summary>
		public IExceptionHandler StreamExceptionHandler {
			get {
				// Same fallback as the connector handler: null means the shared default, read
				// fresh on every access.
				return _streamExceptionHandler ?? DefaultStreamExceptionHandler;
			}
			set {
				_streamExceptionHandler = value;
			}
		}

		/// <summary>
		///  Gets or sets the collection of protocol initiator providers that the client may utilize when negotiating protocols.
		/// </summary>
		public IEnumerable<XProtocolInitiatorProvider> ProtocolProviders {
			get {
				return _protocolProviders;
			}
			set {
				// Null becomes an empty sequence, so no protocol initiators are offered rather
				// than enumeration failing.
				_protocolProviders = value ?? Enumerable.Empty<XProtocolInitiatorProvider>();
			}
		}

		/// <summary>
		///   Gets or sets the collection of extenal stanza observables that the client will inject into an active stream.
		/// </summary>
		public IEnumerable<IObservable<XStanza>> ExternalStanzaObservables {
			get {
				return _externalStanzaObservables;
			}
			set {
				// Null becomes an empty sequence, so no external stanzas are injected.
				_externalStanzaObservables = value ?? Enumerable.Empty<IObservable<XStanza>>();
			}
		}

		/// <summary>
		///   Gets or sets the provider of network reachability information.
		/// </summary>
		[NotNull]
		public IReachabilityProvider ReachabilityProvider {
			get {
				return _reachabilityProvider;
			}
			set {
				_reachabilityProvider = value;
			}
		}

		/// <summary>
		///   Gets or sets the debug stream provider
		/// </summary>
		public IXDebugStreamProvider DebugStreamProvider {
			get; set;
		}

		private IEnumerable<X509Certificate2> _clientCertificates = Enumerable.Empty<X509Certificate2>();
		private IEnumerable<X509Certificate2> _trustedCertificates = Enumerable.Empty<X509Certificate2>();
		private CultureInfo _preferredLanguageCulture = CultureInfo.GetCultureInfo("en");
		/// <summary>
		/// All eight timeouts start at TimeSpan.Zero and their attributes allow zero; how a zero
		/// timeout is treated is up to the code that reads these values.
		/// </summary>
		private TimeSpan _connectHardTimeout;
		private TimeSpan _connectSoftTimeout;
		private TimeSpan _openHardTimeout;
		private TimeSpan _openSoftTimeout;
		private TimeSpan _readHardTimeout;
		private TimeSpan _readSoftTimeout;
		private TimeSpan _writeHardTimeout;
		private TimeSpan _writeSoftTimeout;
		/// <summary>
		/// int.MaxValue leaves reads unbatched by default; the attribute only rejects values of
		/// zero or below.
		/// </summary>
		private int _maxStanzasPerRead = int.MaxValue;
		/// <summary>
		/// Writes are batched in groups of up to 10 stanzas; a partial batch is flushed between
		/// MinTimeBeforeWrite (100 ms) and MaxTimeBeforeWrite (500 ms) by default. Nothing here
		/// checks that the minimum stays below the maximum.
		/// </summary>
		private int _maxStanzasPerWrite = 10;
		private TimeSpan _maxTimeBeforeWrite = TimeSpan.FromMilliseconds(500);
		private TimeSpan _minTimeBeforeWrite = TimeSpan.FromMilliseconds(100);
		/// <summary>
		/// Each failed connection attempt waits a fixed one second before the next, e.g. three
		/// failures add three seconds of waiting.
		/// </summary>
		private IWaitStrategy _connectWaitStrategy = WaitStrategy.Fixed(TimeSpan.FromSeconds(1));
		private IExceptionHandler _connectorExceptionHandler;
		private IExceptionHandler _streamExceptionHandler;
		private IEnumerable<XProtocolInitiatorProvider> _protocolProviders = Enumerable.Empty<XProtocolInitiatorProvider>();
		private IEnumerable<IObservable<XStanza>> _externalStanzaObservables = Enumerable.Empty<IObservable<XStanza>>();
		/// <summary>
		/// By default the network is reported as always reachable, so connection attempts are never
		/// held back for reachability.
		/// </summary>
		private IReachabilityProvider _reachabilityProvider = SolteLio.Net.ReachabilityProvider.Always;
	}
}
