namespace SolteLio.Messaging.Streams
{
    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using System.Linq;
    using System.Security.Cryptography.X509Certificates;
    using SolteLio.Messaging.Modules.ResourceBinding.Protocol;
    using SolteLio.Messaging.Modules.Sasl.Protocol;
    using SolteLio.Messaging.Protocols;
    using PostSharp.Patterns.Contracts;

    /// <summary>
    /// Provides values used to configure an inbound XML message stream.
    /// </summary>
    public class XReceiverStreamSettings : XProtocolStreamSettings, IShallowCloneable<XReceiverStreamSettings>
    {
        private IEnumerable<CultureInfo> _languageCultures;
          
        private IEnumerable<XProtocolReceiverProvider> _protocols;

        private bool _isInitiatorCertificateRequired;

        private bool _isKeepaliveAllowed;

        private TimeSpan? _maxKeepaliveInterval;

        private TimeSpan? _minKeepaliveInterval;

        /// <summary>
        /// Initializes a new instance of the <see cref="XReceiverStreamSettings"/> class.
        /// </summary>
        /// <param name="from">The stream's source.</param>
        /// <param name="certificate">The certificate to use when authenticating with the stream's target.</param>
        /// <param name="bindProvider">The <see cref="IBindProvider"/> used when binding to a resource.</param>
        /// <param name="saslAuthenticator">The <see cref="ISaslAuthenticator"/> used when authenticating.</param>
        public XReceiverStreamSettings([NotNull] XServerId from, [NotNull] X509Certificate2 certificate, [NotNull] IBindProvider bindProvider, [NotNull] ISaslAuthenticator saslAuthenticator)
        {
            // The defaults here match the null fallbacks in the setters, so both properties are
            // never null.
            _languageCultures = new[] { CultureInfo.GetCultureInfo("en") };
            _protocols = Enumerable.Empty<XProtocolReceiverProvider>();  

            From = from;
            BindProvider = bindProvider;
            Certificate = certificate;
            SaslAuthenticator = saslAuthenticator;

            // 65536 is 64 KiB.
            MaxInputBufferSize = 65536;
        }

        /// <summary>
        /// Gets the settings used while binding..
        /// </summary>
        public IBindProvider BindProvider { get; }

        /// <summary>
        /// Gets the certificate to use when authenticating with the stream's target.
        /// </summary>
        public X509Certificate2 Certificate { get; }

        /// <summary>
        /// Gets the stream's source.
        /// </summary>
        public XId From { get; }

        /// <summary>
        /// Gets or sets whether the target is required to present a certificate to authenticate.
        /// </summary>
        /// <remarks>
        /// This must be allowed if <see cref="XProtocolStreamSettings.UseTransportLayerSecurity"/> is True.
        /// </remarks>
        public bool IsInitiatorCertificateRequired
        {
            get
            {
                return _isInitiatorCertificateRequired;
            }
            // Each setter carries this attribute, so every settable property is handled the same
            // way when changes are signalled.
            [Code.XmlChangeSignalingEnforced]
            set
            {
                _isInitiatorCertificateRequired = value;
            }
        }

        /// <summary>
        /// Gets or sets whether keepalive transmission is allowed.
        /// </summary>
        /// <remarks>
        /// Must be True if <see cref="XProtocolStreamSettings.Features"/> includes <see cref="XStreamFeatures.Keepalive"/>.
        /// </remarks>
        public bool IsKeepaliveAllowed
        {
            get
            {
                return _isKeepaliveAllowed;
            }
            [Code.XmlChangeSignalingEnforced]
            set
            {
                _isKeepaliveAllowed = value;
            }
        }

        /// <summary>
        /// Gets or sets an ordered list of the preferred <see cref="CultureInfo"/> to use when negotiating this stream.
        /// </summary>
        public IEnumerable<CultureInfo> LanguageCultures
        {
            get
            {
                return _languageCultures;
            }
            [Code.XmlChangeSignalingEnforced]
            set
            {
                // Null resets the list to English only and is never stored, so readers need no
                // null check. An empty sequence is stored as given.
                _languageCultures = (value != null) ? value : new[] { CultureInfo.GetCultureInfo("en") };
            }
        }

        /// <summary>
        /// Gets or sets the maximum keepalive interval.
        /// </summary>
        /// <remarks>
        /// If <see cref="MaxKeepaliveInterval"/> is used to configure the peer, but not used by this stream, this value will be used.
        /// </remarks>
        public TimeSpan? MaxKeepaliveInterval
        {
            get
            {
                return _maxKeepaliveInterval;
            }
            [Code.XmlChangeSignalingEnforced]
            set
            {
                // No check is made that the minimum is less than the maximum, and null is accepted
                // for either limit.
                _maxKeepaliveInterval = value;
            }
        }

        /// <summary>
        /// Gets or sets the minimum keepalive interval.
        /// </summary>
        /// <remarks>
        /// If <see cref="MinKeepaliveInterval"/> is used to configure the peer, but not used by this stream, this value will be used.
        /// </remarks>
        public TimeSpan? MinKeepaliveInterval
        {
            get
            {
                return _minKeepaliveInterval;
            }
            [Code.XmlChangeSignalingEnforced]
            set
            {
                _minKeepaliveInterval = value;
            }
        }

        /// <summary>
        /// Gets or sets the collection of <see cref="XProtocolReceiverProvider"/> used when dispatching incoming XML messages.
        /// </summary>
        public IEnumerable<XProtocolReceiverProvider> ProtocolProviders
        {
            get
            {
                return _protocols;
            }
            [Code.XmlChangeSignalingEnforced]
            set
            {
                // Null becomes an empty sequence, so the list of providers can be enumerated
                // without a null check.
                _protocols = (value != null) ? value : Enumerable.Empty<XProtocolReceiverProvider>();
            }
        }

        /// <summary>
        /// Gets the <see cref="ISaslAuthenticator"/> used when authenticating.
        /// </summary>
        public ISaslAuthenticator SaslAuthenticator { get; }

        /// <summary>
        /// Returns a shallow copy of this object.
        /// </summary>
        public XReceiverStreamSettings ShallowClone()
        {
            // MemberwiseClone shares the same collections, certificate, bind provider and
            // authenticator with the original; only the fields themselves are copied.
            var result = (XReceiverStreamSettings)MemberwiseClone();
            // The copy is unsealed so it can be changed even when the original was sealed.
            result.Unseal();
            return result;
        }
    }
}
