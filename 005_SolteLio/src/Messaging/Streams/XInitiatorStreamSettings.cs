using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Net.Security;
using System.Security.Cryptography.X509Certificates;
using SolteLio.Messaging.Diagnostics;
using SolteLio.Messaging.Modules.Sasl.Protocol;
using SolteLio.Messaging.Protocols;
using SolteLio.Messaging.Validation;
using PostSharp.Patterns.Contracts;

namespace SolteLio.Messaging.Streams;

/// <summary>
/// Used to configure an instance of <see cref="XInitiatorStream"/>.
/// </summary>
public class XInitiatorStreamSettings : XProtocolStreamSettings, IShallowCloneable<XInitiatorStreamSettings>
{
    /// <summary>
    /// Collections start empty rather than null, so callers can enumerate them without checking.
    /// </summary>
    private IEnumerable<X509Certificate2> _clientCertificates = Enumerable.Empty<X509Certificate2>();
    /// <summary>
    /// English is the default language and is also used again when null is assigned.
    /// </summary>
    private CultureInfo _preferredLanguageCulture = CultureInfo.GetCultureInfo("en");
    private IEnumerable<XProtocolInitiatorProvider> _protocols = Enumerable.Empty<XProtocolInitiatorProvider>();
    private IEnumerable<X509Certificate2> _trustedCertificates = Enumerable.Empty<X509Certificate2>();
    private string _bindResource;
    private XId _from;
    private TimeSpan? _preferredKeepaliveInterval;

    /// <summary>
    /// Creates an instance used to login to a server.
    /// </summary>
    /// <param name="to">Server to connect to.</param>
    /// <param name="saslCredentials">Used to login. Use <see cref="XAnonymousSaslCredentials"/> to login without specifying a user.</param>
    public XInitiatorStreamSettings([NotNull] XServerId to, [NotNull] ISaslCredentials saslCredentials)
    {
        To = to;
        SaslCredentials = saslCredentials;
    }

    /// <summary>
    /// Creates an instance of an initiator used to make a connection as specific user.
    /// </summary>
    /// <param name="from">The user to connect as.</param>
    /// <param name="to">The server part of the <paramref name="from"/> id.</param>
    /// <param name="saslCredentials">Credentials used to login as the given resource.</param>
    public XInitiatorStreamSettings([NotNull] XAccountId from, [NotNull] XServerId to, [NotNull] ISaslCredentials saslCredentials)
    {
        From = from;
        To = to;
        SaslCredentials = saslCredentials;
    }

    /// <summary>
    /// Gets or sets the resource to bind to. Must be compatible with <see cref="XInitiatorStreamSettings.From"/> if From is a full id.
    /// </summary>
    public string BindResource
    {
        get { return _bindResource; }
        set { _bindResource = value; }
    }

    /// <summary>
    /// Gets or sets the collection of X509 certificates to use as the client certificates for secure connections.
    /// </summary>
    public IEnumerable<X509Certificate2> ClientCertificates
    {
        get { return _clientCertificates; }
        // Assigning null resets to an empty sequence, so the getter never returns null.
        set { _clientCertificates = value ?? Enumerable.Empty<X509Certificate2>(); }
    }

    /// <summary>
    /// Gets or sets the user identity to connect to a host domain as.
    /// </summary>
    public XId From
    {
        get { return _from; }
        set { _from = value; }
    }

    /// <summary>
    /// Maximum amount of time between transmitted characters to allow when transmitting space as keepalive
    /// signals to maintain a connection. Socket connections may timeout if data is not sent regularly.
    /// </summary>
    /// <remarks>
    /// Set to null to disable keepalives.
    /// </remarks>
    [GreaterThanOrEqualToTimeSpanZero]
    public TimeSpan? PreferredKeepaliveInterval
    {
        get
        {
            return _preferredKeepaliveInterval;
        }
        set
        {
            _preferredKeepaliveInterval = value;
        }
    }

    /// <summary>
    /// Gets or sets the preferred language culture to use for messages.
    /// </summary>
    public CultureInfo PreferredLanguageCulture
    {
        get { return _preferredLanguageCulture; }
        set
        {
            // A culture with an empty Name, such as the invariant culture, is rejected; null is
            // allowed and falls back to English.
            if (value != null) Validate.Argument.IsNotEmpty(nameof(value) + "." + nameof(value.Name), value.Name);
            _preferredLanguageCulture = value ?? CultureInfo.GetCultureInfo("en");
        }
    }

    /// <summary>
    /// Protocols that may optionally be negotiated.
    /// Protocols are negotiated in the order specified.
    /// </summary>
    public IEnumerable<XProtocolInitiatorProvider> ProtocolProviders
    {
        get { return _protocols; }
        // Null becomes an empty sequence, which means no optional protocols are offered.
        set { _protocols = value ?? Enumerable.Empty<XProtocolInitiatorProvider>(); }
    }

    /// <summary>
    /// Specifies credentials required to establish an SASL authenticated connection.
    /// Use <see cref="XAnonymousSaslCredentials"/> to log in without specifying an id.
    /// </summary>
    public ISaslCredentials SaslCredentials { get; }

    /// <summary>
    /// Gets the name of the server to connect to.
    /// This should be the same as a <see cref="XAccountId.Server"/> value.
    /// </summary>
    public XId To { get; }

    /// <summary>
    /// Certificates accepted as sufficiently trustworthy (either directly or a trusted parent) regardless of certificate validation errors encountered.
    /// </summary>
    public IEnumerable<X509Certificate2> TrustedCertificates
    {
        get { return _trustedCertificates; }
        // Null becomes an empty sequence, so no certificate is accepted regardless of validation
        // errors.
        set { _trustedCertificates = value ?? Enumerable.Empty<X509Certificate2>(); }
    }

    /// <summary>
    /// Implementation of <see cref="IShallowCloneable{T}"/> that can create duplicate instances.
    /// </summary>
    /// <returns>
    /// Unsealed copy of the current settings that may be reconfigured.
    /// </returns>
    /// <remarks>
    /// Does not create clone copies of dependencies such as <see cref="SaslCredentials"/> and <see cref="XProtocolStreamSettings.DebugStreamProvider"/>.
    /// </remarks>
    public new XInitiatorStreamSettings ShallowClone()
    {
        // MemberwiseClone copies references, so the clone shares the same collections, credentials
        // and provider objects as the original.
        var clone = (XInitiatorStreamSettings)MemberwiseClone();
        // The copy is unsealed so it can be changed even if the original was sealed for use.
        clone.Unseal();

        return clone;
    }
}
