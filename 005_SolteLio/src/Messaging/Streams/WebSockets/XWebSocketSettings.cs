using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Security;
using System.Net.Sockets;
using System.Security.Cryptography.X509Certificates;
using System.IO;
using SolteLio.IO;
using SolteLio.Net.Sockets;
using SolteLio.Messaging.Diagnostics;


namespace SolteLio.Messaging.Streams.WebSockets
{
  /// <summary>
  /// Provides connection properties for a XWebSocket client connection.
  /// </summary>
  public sealed class XWebSocketSettings : Sealable
  {
    #region Fields (12)

    private static readonly IWebProxy DefaultProxy = WebRequest.DefaultWebProxy;
    private IEnumerable<X509Certificate2> _clientCertificates;
    private IWebProxy _proxy;
    private ISocketProfile _socketProfile;
    private Func<Socket, Stream> _streamFactory;
    private IEnumerable<X509Certificate2> _trustedCertificates;
    private TimeSpan _keepAliveInterval;
    private LocalCertificateSelectionCallback _localCertificateSelectionCallback;
    private XPerformanceCounterProvider _performanceCounterProvider;
    private RemoteCertificateValidationCallback _remoteCertificateValidationCallback;
    private string _forwardedFor;
    private bool _preferIPv4;

    #endregion Fields    

    /// <summary>
    /// Initializes a new instance of the <see cref="XWebSocketSettings"/> class.
    /// </summary>
    /// <param name="uri">The URI.</param>
    /// <exception cref="System.ArgumentNullException">uri</exception>
    /// <exception cref="System.ArgumentException">
    /// Uri scheme must be ws or wss.<br />
    /// uri
    /// </exception>
    public XWebSocketSettings( [Absolute] Uri uri )
    {
      // Collection and provider defaults are set first so no getter ever returns null for these
      // settings.
      _clientCertificates = Enumerable.Empty<X509Certificate2>();
      _proxy = DefaultProxy;
      _socketProfile = SolteLio.Net.Sockets.SocketProfile.Default;
      _trustedCertificates = Enumerable.Empty<X509Certificate2>();
      _performanceCounterProvider = XPerformanceCounterProvider.Default;
      // Only the ws and wss schemes are accepted; any other scheme throws ArgumentException before
      // Uri is set.
      Validate.Argument.IsOneOf( "uri.Scheme", uri.Scheme, "ws", "wss" );
      Uri = uri;
    }

    /// <summary>
    /// Gets or sets the client certificates.
    /// </summary>
    /// <value>
    /// The client certificates.
    /// </value>
    public IEnumerable<X509Certificate2> ClientCertificates
    {
      get { return _clientCertificates; }

      set
      {
        // Null is stored as an empty sequence, so callers can enumerate ClientCertificates without
        // a null check.
        _clientCertificates = value ?? Enumerable.Empty<X509Certificate2>();
      }
    }

    /// <summary>
    /// Get or sets the socket client keep-alive interval.
    /// </summary>
    /// <value>
    /// The keep alive interval.
    /// </value>
    [GreaterThanOrEqualToTimeSpanZero]
    public TimeSpan KeepAliveInterval
    {
      get { return _keepAliveInterval; }

      set
      {
        // The attribute on this property requires a value of zero or more; the default is
        // TimeSpan.Zero.
        _keepAliveInterval = value;
      }
    }

    /// <summary>
    /// Gets or sets local certificate selection callback.
    /// </summary>
    /// <value>
    /// The local certificate selection callback.
    /// </value>
    public LocalCertificateSelectionCallback LocalCertificateSelectionCallback
    {
      get { return _localCertificateSelectionCallback; }

      set
      {
        _localCertificateSelectionCallback = value;
      }
    }

    /// <summary>
    /// Gets or sets the performance counter provider.
    /// </summary>
    /// <value>
    /// The performance counter provider.
    /// </value>
    [NotNull]
    public XPerformanceCounterProvider PerformanceCounterProvider
    {
      get { return _performanceCounterProvider; }

      set
      {
        _performanceCounterProvider = value;
      }
    }

    /// <summary>
    /// Gets the proxy.
    /// </summary>
    /// <value>
    /// The proxy.
    /// </value>
    public IWebProxy Proxy
    {
      get { return _proxy; }

      set
      {
        // Null restores the process-wide default proxy captured when this type was first used, not
        // "no proxy".
        _proxy = value ?? DefaultProxy;
      }
    }

    /// <summary>
    /// Gets or sets remote certificate validation callback.
    /// </summary>
    /// <value>
    /// The remote certificate validation callback.
    /// </value>
    public RemoteCertificateValidationCallback RemoteCertificateValidationCallback
    {
      get { return _remoteCertificateValidationCallback; }

      set
      {
        _remoteCertificateValidationCallback = value;
      }
    }

    /// <summary>
    /// Gets or sets the socket profile.
    /// </summary>
    /// <value>
    /// The socket profile.
    /// </value>
    public ISocketProfile SocketProfile
    {
      get { return _socketProfile; }

      set
      {
        // Null falls back to the shared default socket profile.
        _socketProfile = value ?? SolteLio.Net.Sockets.SocketProfile.Default;
      }
    }

    /// <summary>
    /// Gets or sets the stream factory.
    /// </summary>
    /// <value>
    /// The stream factory.
    /// </value>
    public Func<Socket, Stream> StreamFactory
    {
      get
      {
        // When no factory is set, a new delegate to DefaultStreamFactory is returned on each get,
        // so two reads are not reference-equal.
        return _streamFactory ?? new Func<Socket, Stream>( DefaultStreamFactory );
      }
      set
      {
        _streamFactory = value;
      }
    }

    /// <summary>
    /// Gets the trusted certificates.
    /// </summary>
    /// <value>
    /// The trusted certificates.
    /// </value>
    public IEnumerable<X509Certificate2> TrustedCertificates
    {
      get { return _trustedCertificates; }

      set
      {
        // Null becomes an empty sequence, the same as for ClientCertificates.
        _trustedCertificates = value ?? Enumerable.Empty<X509Certificate2>();
      }
    }

    /// <summary>
    /// Gets the URI.
    /// </summary>
    /// <value>
    /// The URI.
    /// </value>
    public Uri Uri { get; }

    /// <summary>
    /// Gets or sets the for the forwarded for HTTP header.
    /// </summary>
    /// <value>
    /// The forwarded for HTTP header value.
    /// </value>
    public string ForwardedFor
    {
      get { return _forwardedFor; }

      set
      {
        _forwardedFor = value;
      }
    }

    /// <summary>
    /// Gets or sets a value indicating whether to prefer IPv4 when connecting on dual protocol endpoints.
    /// </summary>
    /// <value>
    ///   <c>true</c> if prefers IPv4; otherwise, <c>false</c>, IPv6.
    /// </value>
    public bool PreferIPv4
    {
      get { return _preferIPv4; }

      set
      {
        // False, the default, means IPv6 is preferred on dual-protocol endpoints.
        _preferIPv4 = value;
      }
    }

    /// <summary>
    /// Creates a NetworkStream with the given socket.
    /// </summary>
    /// <param name="socket">The connected socket.</param>
    /// <returns>A new stream</returns>
    private static Stream DefaultStreamFactory( Socket socket )
    {
      // The NetworkStream owns the socket and is responsible for its Disposal.
      return Guard.New( () => new NetworkStream( socket, true ) ).New( x => x.AsThrowIfDisposed() ).Get();
    }
  }
}
