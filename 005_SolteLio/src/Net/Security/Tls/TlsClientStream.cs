/*
 * Runs the client side of a TLS handshake on top of TlsStream. AuthenticateAsyncCore sends a
 * ClientHello and then keeps receiving until ClientStreamState.ProtocolState reaches
 * ReceivedFinished; the Process*AsyncCore overrides check and advance that state. On
 * ServerHelloDone the class records the negotiated version, cipher suite and compression,
 * validates the server certificate, picks a client certificate, and derives the master secret and
 * keys. It then sends its key exchange, ChangeCipherSpec and Finished. The server's
 * ChangeCipherSpec and Finished are accepted only after that, and Finished is the state that ends
 * the handshake loop.
 */
namespace SolteLio.Net.Security.Tls
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Net.Security;
    using System.Security.Cryptography.X509Certificates;
    using System.Threading.Tasks;
    using SolteLio.Linq;
    using SolteLio.Security.Cryptography.X509Certificates;
    using SolteLio.Threading.Tasks;
    using PostSharp.Patterns.Contracts;

    /// <summary>
    /// Messages that only a server receives are answered with an UnexpectedMessage alert, and so is
    /// any message that arrives in the wrong handshake state.
    /// </summary>
    public class TlsClientStream : TlsStream
    {
        /// <summary>
        /// Only a whole label that is exactly this string counts as a wildcard in IsSubjectMatch; a
        /// label such as "w*" is compared literally.
        /// </summary>
        private const string WildcardLabel = "*";
        private readonly TlsClientStreamSettings _settings;
        /// <summary>
        /// These three fields are filled in by ProcessServerHelloDoneAsyncCore and are only exposed
        /// through properties that throw until authentication is complete.
        /// </summary>
        private int _keyExchangeStrength;
        private X509Certificate2 _localCertificate;
        private X509Certificate2 _remoteCertificate;

        public TlsClientStream([NotNull] TlsClientStreamSettings settings)
            : base(settings)
        {
            _settings = settings.AsSealed();
        }

        /// <summary>
        /// Holds the messages received during the current handshake together with the state machine
        /// position; ResetClientStreamState swaps in a fresh instance.
        /// </summary>
        protected TlsClientStreamState ClientStreamState { get; private set; } = new TlsClientStreamState();

        public override bool IsServer => false;

        public override int KeyExchangeStrength
        {
            get
            {
                ThrowIfNotAuthenticated();
                return _keyExchangeStrength;
            }
        }

        public override X509Certificate2 LocalCertificate
        {
            get
            {
                ThrowIfNotAuthenticated();
                return _localCertificate;
            }
        }

        public override X509Certificate2 RemoteCertificate
        {
            get
            {
                ThrowIfNotAuthenticated();
                return _remoteCertificate;
            }
        }

        /// <summary>
        /// The method only drives the exchange: it records the offered version and client random in
        /// StreamState, sends the hello, and loops on ReceiveAsync until ProcessFinishedAsyncCore
        /// sets ReceivedFinished. Disposal or a fault is checked before each receive, so either one
        /// ends the loop with an exception.
        /// </summary>
        protected override async Task AuthenticateAsyncCore(AsyncOptions asyncOptions)
        {
            // The state is set before the hello is sent, because ProcessServerHelloAsyncCore
            // accepts a ServerHello only in SentClientHello.
            ClientStreamState.ProtocolState = TlsClientProtocolState.SentClientHello;

            // The highest allowed version is offered; ProcessServerHelloDoneAsyncCore later
            // rejects a server version outside the Min..Max range.
            StreamState.ClientHelloProtocolVersion = _settings.MaxProtocolVersion;
            StreamState.ClientRandom = StreamState.CipherSuite.GenerateClientRandom();

            // An empty session id asks for a fresh session rather than resumption. Suites and
            // compression methods are offered in settings order. The extensions carry the target
            // host as the server name, RSA signatures with SHA-1/256/384/512, the
            // secp256r1/384r1/521r1 curves, and only the uncompressed point format.
            TlsClientHello clientHello = new(
                StreamState.ClientHelloProtocolVersion,
                StreamState.ClientRandom,
                TlsSessionId.Empty,
                _settings.CipherSuites.Select(x => x.Code),
                _settings.CompressionMethods.Select(x => x.Algorithm),
                new TlsExtension[]
                  {
                      new TlsServerNamesExtension(new[] { TlsServerName.FromHostName(_settings.TargetHost) }).ToExtension(),
                      new TlsSignatureAlgorithmsExtension(new[]
                      {
                          new TlsSignatureAndHashAlgorithm(TlsSignatureAlgorithm.Rsa, TlsHashAlgorithm.Sha1),
                          new TlsSignatureAndHashAlgorithm(TlsSignatureAlgorithm.Rsa, TlsHashAlgorithm.Sha256),
                          new TlsSignatureAndHashAlgorithm(TlsSignatureAlgorithm.Rsa, TlsHashAlgorithm.Sha384),
                          new TlsSignatureAndHashAlgorithm(TlsSignatureAlgorithm.Rsa, TlsHashAlgorithm.Sha512),
                      }).ToExtension(),
                      new TlsEcNamedCurvesExtension(new[]
                      {
                          TlsEcNamedCurve.Secp256R1,
                          TlsEcNamedCurve.Secp384R1,
                          TlsEcNamedCurve.Secp521R1,
                      }).ToExtension(),
                      new TlsEcPointFormatsExtension(new[] { TlsEcPointFormat.Uncompressed }).ToExtension(),
                  });
            await SendAsync(clientHello.ToHandshake(), asyncOptions);

            while (ClientStreamState.ProtocolState != TlsClientProtocolState.ReceivedFinished)
            {
                ThrowIfDisposed();
                ThrowIfFaulted();
                await ReceiveAsync(asyncOptions);
            }
        }

        /// <summary>
        /// This stream's own Finished uses the client verify data, and the peer's Finished is
        /// checked against the server verify data.
        /// </summary>
        protected override Bytes CalculateLocalVerifyData(Bytes masterSecret, Bytes handshakeData)
        {
            return StreamState.CipherSuite.CalculateClientVerifyData(masterSecret, handshakeData);
        }

        protected override Bytes CalculateRemoteVerifyData(Bytes masterSecret, Bytes handshakeData)
        {
            return StreamState.CipherSuite.CalculateServerVerifyData(masterSecret, handshakeData);
        }

        /// <summary>
        /// Bundles both certificates, the stored ServerKeyExchange, both randoms, the negotiated
        /// suite and the version offered in the ClientHello, rather than the negotiated one. It
        /// must run after ProcessServerHelloDoneAsyncCore has set ServerRandom and CipherSuite, so
        /// that the key exchanger of the chosen suite is used.
        /// </summary>
        public ITlsClientKeyExchanger CreateClientKeyExchanger()
        {
            TlsClientKeyExchangerParameters parameters = new(
                _localCertificate,
                _remoteCertificate,
                ClientStreamState.ServerKeyExchange,
                StreamState.ClientRandom,
                StreamState.ServerRandom,
                StreamState.CipherSuite,
                StreamState.ClientHelloProtocolVersion);

            return StreamState.CipherSuite.KeyExchange.CreateClientKeyExchanger(parameters);
        }

        /// <summary>
        /// Returns null when the server sent no CertificateRequest. If the server did ask but the
        /// negotiated key exchange is not an authenticated one, the handshake fails. Otherwise the
        /// settings callback chooses from the compatible certificates, and it is given the names of
        /// the certificate authorities the server listed.
        /// </summary>
        private X509Certificate2 GetClientCertificate()
        {
            if (ClientStreamState.CertificateRequest != null)
            {
                if (!StreamState.CipherSuite.KeyExchange.IsAuthenticated)
                {
                    throw new TlsAlertException(TlsAlert.HandshakeFailure);
                }

                IEnumerable<X509Certificate2> compatibleCertificates = GetCompatibleCertificates(
                    _settings.ClientCertificates,
                    ClientStreamState.CertificateRequest);

                if (_settings.LocalCertificateSelectionCallback != null)
                {
                    string[] acceptableIssuers = ClientStreamState.CertificateRequest.CertificateAuthorities.Select(x => x.Name).ToArray();
                    X509CertificateCollection localCertificates = new(compatibleCertificates.Select(x => (X509Certificate)x).ToArray());
                    X509Certificate? certificate = _settings.LocalCertificateSelectionCallback(this, _settings.TargetHost, localCertificates, _remoteCertificate, acceptableIssuers);
                    if (certificate != null)
                    {
                        // The certificate the callback returns is rebuilt from its exported DER
                        // encoding alone, so the returned object is a new X509Certificate2 rather
                        // than the caller's instance.
                        X509Certificate2 clientCertificate = new(certificate.Export(X509ContentType.Cert));

                        return clientCertificate;
                    }
                }

                throw new NotImplementedException();
            }

            return null;
        }

        /// <summary>
        /// The default keeps every configured certificate; overrides can filter the list against
        /// the request before the selection callback sees it.
        /// </summary>
        protected virtual IEnumerable<X509Certificate2> GetCompatibleCertificates([NotNull] IEnumerable<X509Certificate2> clientCertificates, [NotNull] TlsCertificateRequest certificateRequest)
        {
            return clientCertificates;
        }

        /// <summary>
        /// As the client, this stream encrypts with the client keys and decrypts with the server
        /// keys.
        /// </summary>
        protected override TlsKeys GetLocalKeys([NotNull] TlsClientServerKeys clientServerKeys)
        {
            return clientServerKeys.ClientKeys;
        }

        protected override TlsKeys GetRemoteKeys([NotNull] TlsClientServerKeys clientServerKeys)
        {
            return clientServerKeys.ServerKeys;
        }

        /// <summary>
        /// The leaf is the first certificate of the received chain, or null when there is none. The
        /// key exchange decides whether a missing or mismatched certificate is fatal. A present
        /// certificate is then checked for chain trust and host name match, and the resulting
        /// SslPolicyErrors go to the validation callback, or cause a failure when no callback is
        /// set.
        /// </summary>
        private X509Certificate2 GetServerCertificate()
        {
            IEnumerable<X509Certificate2> certificates = ClientStreamState.ServerCertificateChain?.Certificates ?? Enumerable.Empty<X509Certificate2>();
            X509Certificate2 serverCertificate = certificates.FirstOrDefault();

            // A null leaf that the key exchange does not accept gets NoCertificate, and an
            // unacceptable non-null leaf gets UnsupportedCertificate.
            if (!StreamState.CipherSuite.KeyExchange.IsServerCertificateCompatible(serverCertificate))
            {
                if (serverCertificate == null)
                {
                    throw new TlsAlertException(TlsAlert.NoCertificate);
                }

                throw new TlsAlertException(TlsAlert.UnsupportedCertificate);
            }

            X509Chain? certificateChain = null;
            SslPolicyErrors sslPolicyErrors = SslPolicyErrors.None;

            // This is reached with a null certificate only when the key exchange accepted null.
            // The flag is then reported to the callback instead of failing right away.
            if (serverCertificate == null && StreamState.CipherSuite.KeyExchange.IsServerCertificateRequired)
            {
                sslPolicyErrors = SslPolicyErrors.RemoteCertificateNotAvailable;
            }

            try
            {
                if (serverCertificate != null)
                {
                    // Only X.509 version 3 certificates are accepted.
                    if (serverCertificate.Version != 3)
                    {
                        throw new TlsAlertException(TlsAlert.UnsupportedCertificate);
                    }

                    sslPolicyErrors = SslPolicyErrors.None;
                    certificateChain = new X509Chain();

                    // Revocation is checked online only when the setting asks for it, and the root
                    // is excluded from revocation checks.
                    certificateChain.ChainPolicy = new X509ChainPolicy
                    {
                        RevocationMode = _settings.CheckCertRevocationStatus ? X509RevocationMode.Online : X509RevocationMode.NoCheck,
                        RevocationFlag = X509RevocationFlag.ExcludeRoot,
                    };

                    // The extra store gets the certificates the server sent, the configured
                    // trusted certificates, and whatever X509ChainEx returns for each received
                    // certificate, so that Build can find intermediates and roots missing from the
                    // system stores.
                    certificateChain.ChainPolicy.ExtraStore.AddRange(certificates.ToArray());

                    List<X509Certificate2> trustedCertificates = new(_settings.TrustedCertificates);
                    List<X509Certificate2> chainCertificates = new();

                    foreach (var businessCertificate in certificates)
                    {
                        chainCertificates.AddRange(SolteLio.Security.Cryptography.X509Certificates.X509ChainEx.GetCertificateChainFunction(businessCertificate));
                    }

                    certificateChain.ChainPolicy.ExtraStore.AddRange(trustedCertificates.ToArray());
                    certificateChain.ChainPolicy.ExtraStore.AddRange(chainCertificates.ToArray());

                    certificateChain.Build(serverCertificate);

                    // Both loops stop at the first error. A status of exactly UntrustedRoot is
                    // tolerated only when that element's raw bytes equal one of the configured
                    // trusted certificates, so a pinned self-signed root passes. Any other status
                    // sets RemoteCertificateChainErrors.
                    for (int i = 0; i < certificateChain.ChainElements.Count && sslPolicyErrors == SslPolicyErrors.None; ++i)
                    {
                        for (int j = 0; j < certificateChain.ChainElements[i].ChainElementStatus.Length && sslPolicyErrors == SslPolicyErrors.None; ++j)
                        {
                            X509ChainStatusFlags flags = certificateChain.ChainElements[i].ChainElementStatus[j].Status;
                            if (flags == X509ChainStatusFlags.UntrustedRoot)
                            {
                                byte[] rootRawData = certificateChain.ChainElements[i].Certificate.RawData;
                                if (!trustedCertificates.Any(x => x.RawData.SequenceEqual(rootRawData)))
                                {
                                    sslPolicyErrors = SslPolicyErrors.RemoteCertificateChainErrors;
                                }
                            }
                            else
                            {
                                sslPolicyErrors = SslPolicyErrors.RemoteCertificateChainErrors;
                            }
                        }
                    }

                    bool domainMatch = false;

                    // If the target host does not parse as a DomainName, domainMatch stays false
                    // and a name mismatch is reported.
                    if (DomainName.TryParse(_settings.TargetHost, out DomainName targetDomainName))
                    {
                        // Match CN against signed DNS entries in subject or subject alternative name.
                        string[] subjectAlternativeNames = serverCertificate.GetDnsSubjectAlternativeNames().ToArray();

                        // DNS subject alternative names, when present, replace the subject's
                        // simple name entirely; the simple name is used only when there are none.
                        if (!subjectAlternativeNames.IsEmpty())
                        {
                            domainMatch = subjectAlternativeNames.Any(x => IsSubjectMatch(targetDomainName, x));
                        }
                        else
                        {
                            domainMatch = IsSubjectMatch(targetDomainName, serverCertificate.GetNameInfo(X509NameType.SimpleName, false));
                        }
                    }

                    if (!domainMatch)
                    {
                        // The flag is OR-ed in, so a chain error and a name mismatch can be
                        // reported together.
                        sslPolicyErrors |= SslPolicyErrors.RemoteCertificateNameMismatch;
                    }
                }

                if (_settings.RemoteCertificateValidationCallback != null)
                {
                    // A callback that returns true accepts the certificate whatever the flags say.
                    // The chain passed to it is disposed in the finally block, so the callback
                    // must not keep it.
                    if (!_settings.RemoteCertificateValidationCallback(this, serverCertificate, certificateChain, sslPolicyErrors))
                    {
                        throw new TlsAlertException(TlsAlert.CertificateUnknown);
                    }
                }
                else
                {
                    if (sslPolicyErrors != SslPolicyErrors.None)
                    {
                        throw new TlsAlertException(TlsAlert.CertificateUnknown);
                    }
                }
            }
            finally
            {
                certificateChain?.Dispose();
            }

            return serverCertificate;
        }

        private static bool IsSubjectMatch(DomainName targetHost, string subjectName)
        {
            if (string.IsNullOrEmpty(subjectName))
            {
                return false;
            }

            string[] subjectNameLabels = subjectName.Split(".");
            string[] targetHostLabels = targetHost.AsciiLabels.ToArray();

            if (subjectNameLabels.Length != targetHostLabels.Length)
            {
                return false;
            }

            // RFC-6125 6.4.3 #1: https://tools.ietf.org/html/rfc6125#section-6.4.3
            // Allow wildcard labels and some IDNs.
            for (int i = 0; i < subjectNameLabels.Length; ++i)
            {
                string subjectNameLabel = subjectNameLabels[i];
                if ((subjectNameLabel != WildcardLabel) &&
                    (Gnu.Inet.Encoding.IDNA.ToASCII(subjectNameLabel) != targetHostLabels[i]))
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// A Certificate message is accepted only directly after ServerHello, so a second
        /// Certificate, or one that comes after a ServerKeyExchange, is rejected. The chain is only
        /// stored here and is validated on ServerHelloDone.
        /// </summary>
        protected override Task ProcessCertificateAsyncCore([NotNull] TlsRecord record, [NotNull] TlsHandshake handshake, [NotNull] TlsCertificateChain certificateChain, AsyncOptions asyncOptions)
        {
            if (ClientStreamState.ProtocolState != TlsClientProtocolState.ReceivedServerHello)
            {
                throw new TlsAlertException(TlsAlert.UnexpectedMessage);
            }

            ClientStreamState.ProtocolState = TlsClientProtocolState.ReceivedCertificate;
            ClientStreamState.ServerCertificateChain = certificateChain;

            return Task.CompletedTask;
        }

        /// <summary>
        /// Accepted after ServerHello, Certificate or ServerKeyExchange, but not once a
        /// CertificateRequest or ServerHelloDone has been seen. Storing it is what makes
        /// GetClientCertificate and ProcessServerHelloDoneAsyncCore handle client authentication.
        /// </summary>
        protected override Task ProcessCertificateRequestAsyncCore([NotNull] TlsRecord record, [NotNull] TlsHandshake handshake, [NotNull] TlsCertificateRequest certificateRequest, AsyncOptions asyncOptions)
        {
            if (ClientStreamState.ProtocolState < TlsClientProtocolState.ReceivedServerHello || ClientStreamState.ProtocolState >= TlsClientProtocolState.ReceivedCertificateRequest)
            {
                throw new TlsAlertException(TlsAlert.UnexpectedMessage);
            }

            ClientStreamState.ProtocolState = TlsClientProtocolState.ReceivedCertificateRequest;
            ClientStreamState.CertificateRequest = certificateRequest;

            return Task.CompletedTask;
        }

        protected override Task ProcessCertificateVerifyAsyncCore(TlsRecord record, TlsHandshake handshake, TlsCertificateVerify certificateVerify, AsyncOptions asyncOptions)
        {
            throw new TlsAlertException(TlsAlert.UnexpectedMessage);
        }

        /// <summary>
        /// The server's ChangeCipherSpec is valid only after this client has sent its own Finished;
        /// the base class then handles the cipher switch.
        /// </summary>
        protected override Task ProcessChangeCipherSpecAsyncCore([NotNull] TlsRecord record, [NotNull] TlsChangeCipherSpec changeCipherSpec, AsyncOptions asyncOptions)
        {
            if (ClientStreamState.ProtocolState != TlsClientProtocolState.SentFinished)
            {
                throw new TlsAlertException(TlsAlert.UnexpectedMessage);
            }

            ClientStreamState.ProtocolState = TlsClientProtocolState.ReceivedChangeCipherSpec;

            return base.ProcessChangeCipherSpecAsyncCore(record, changeCipherSpec, asyncOptions);
        }

        protected override Task ProcessClientHelloAsyncCore(TlsRecord record, TlsHandshake handshake, TlsClientHello clientHello, AsyncOptions asyncOptions)
        {
            throw new TlsAlertException(TlsAlert.UnexpectedMessage);
        }

        protected override Task ProcessClientKeyExchangeAsyncCore(TlsRecord record, TlsHandshake handshake, TlsClientKeyExchange clientKeyExchange, AsyncOptions asyncOptions)
        {
            throw new TlsAlertException(TlsAlert.UnexpectedMessage);
        }

        /// <summary>
        /// Setting ReceivedFinished is the exit condition of the AuthenticateAsyncCore loop;
        /// checking the Finished contents is left to the base implementation.
        /// </summary>
        protected override Task ProcessFinishedAsyncCore([NotNull] TlsRecord record, [NotNull] TlsHandshake handshake, [NotNull] TlsFinished finished, AsyncOptions asyncOptions)
        {
            if (ClientStreamState.ProtocolState != TlsClientProtocolState.ReceivedChangeCipherSpec)
            {
                throw new TlsAlertException(TlsAlert.UnexpectedMessage);
            }

            ClientStreamState.ProtocolState = TlsClientProtocolState.ReceivedFinished;

            return base.ProcessFinishedAsyncCore(record, handshake, finished, asyncOptions);
        }

        /// <summary>
        /// Renegotiation is refused by replying with a NoRenegotiation alert in the current
        /// protocol version, and the handshake state is left unchanged.
        /// </summary>
        protected override Task ProcessHelloRequestAsyncCore([NotNull] TlsRecord record, [NotNull] TlsHandshake handshake, AsyncOptions asyncOptions)
        {
            // https://tools.ietf.org/html/rfc7568
            // https://github.com/Zimbra/zm-native-libs/blob/master/build/patches/openssl/openssl-1.0.2h-CVE-2015-0291-1201.patch
            // https://stackoverflow.com/questions/22861793/openssl-ssl3-get-message-wrong-message-type

            return SendAsync(TlsAlert.NoRenegotiation.ToRecord(StreamState.ProtocolVersion), asyncOptions);
        }

        /// <summary>
        /// Only the ServerHello is stored here; the version and suite checks are deferred to
        /// ServerHelloDone, when all of the server's first flight has arrived.
        /// </summary>
        protected override Task ProcessServerHelloAsyncCore([NotNull] TlsRecord record, [NotNull] TlsHandshake handshake, [NotNull] TlsServerHello serverHello, AsyncOptions asyncOptions)
        {
            if (ClientStreamState.ProtocolState != TlsClientProtocolState.SentClientHello)
            {
                throw new TlsAlertException(TlsAlert.UnexpectedMessage);
            }

            ClientStreamState.ProtocolState = TlsClientProtocolState.ReceivedServerHello;
            ClientStreamState.ServerHello = serverHello;

            // Ignore requests for a server name from the server ...

            // Ignore if info has been requested about the status of the OCSP response from the server ...

            return Task.CompletedTask;
        }

        /// <summary>
        /// Accepted only after ServerHello and before any earlier ServerHelloDone. The state is
        /// advanced before any checks, so a duplicate ServerHelloDone is rejected even if
        /// processing of the first one fails.
        /// </summary>
        protected override async Task ProcessServerHelloDoneAsyncCore([NotNull] TlsRecord record, [NotNull] TlsHandshake handshake, AsyncOptions asyncOptions)
        {
            if (ClientStreamState.ProtocolState < TlsClientProtocolState.ReceivedServerHello || ClientStreamState.ProtocolState >= TlsClientProtocolState.ReceivedServerHelloDone)
            {
                throw new TlsAlertException(TlsAlert.UnexpectedMessage);
            }

            ClientStreamState.ProtocolState = TlsClientProtocolState.ReceivedServerHelloDone;

            // With Min = TLS 1.0 and Max = TLS 1.2, for example, a server answering with SSL 3.0
            // gets a ProtocolVersion alert.
            if (ClientStreamState.ServerHello.ProtocolVersion < _settings.MinProtocolVersion || ClientStreamState.ServerHello.ProtocolVersion > _settings.MaxProtocolVersion)
            {
                throw new TlsAlertException(TlsAlert.ProtocolVersion);
            }

            // The server must pick a suite and a compression method this client offered, and both
            // must also resolve to known implementations below.
            if (!_settings.CipherSuites.Any(x => x.Code == ClientStreamState.ServerHello.CipherSuitesCode) ||
                !_settings.CompressionMethods.Any(x => x.Algorithm == ClientStreamState.ServerHello.CompressionAlgorithm))
            {
                throw new TlsAlertException(TlsAlert.HandshakeFailure);
            }

            TlsCipherSuite? cipherSuite = TlsCipherSuite.Find(ClientStreamState.ServerHello.CipherSuitesCode);
            ITlsCompression? compression = TlsCompression.Find(ClientStreamState.ServerHello.CompressionAlgorithm);

            if (cipherSuite == null || compression == null)
            {
                throw new TlsAlertException(TlsAlert.HandshakeFailure);
            }

            // StreamState must be filled before GetServerCertificate and CreateClientKeyExchanger,
            // because both read the negotiated CipherSuite and the server random.
            StreamState.ProtocolVersion = ClientStreamState.ServerHello.ProtocolVersion;
            StreamState.SessionId = ClientStreamState.ServerHello.SessionId;
            StreamState.ServerRandom = ClientStreamState.ServerHello.Random;
            StreamState.CipherSuite = cipherSuite;
            StreamState.Compression = compression;

            _remoteCertificate = GetServerCertificate();

            if (_remoteCertificate != null)
            {
                // The reported strength is the bit size of the server's RSA public key, for
                // example 2048.
                _keyExchangeStrength = X509Certificate2Ex.GetRSAPublicKey(_remoteCertificate).KeySize;
            }

            _localCertificate = GetClientCertificate();

            List<TlsHandshake> handshakes = new();

            // When the server asked for a certificate and none was selected, an empty Certificate
            // message is queued ahead of the key exchange.
            if (ClientStreamState.CertificateRequest != null)
            {
                if (_localCertificate == null)
                {
                    handshakes.Add(TlsCertificateChain.Empty.ToHandshake());
                }
            }

            ITlsClientKeyExchanger clientKeyExchanger = CreateClientKeyExchanger();

            // The master secret has to exist before the client and server keys can be derived, and
            // both are needed before the Finished message is sent.
            StreamState.CalculateMasterSecret(clientKeyExchanger.PreMasterSecret);
            StreamState.CalculateClientServerKeys();

            handshakes.Add(clientKeyExchanger.KeyExchange.ToHandshake());

            if (_localCertificate != null)
            {
                throw new NotImplementedException();
            }

            // The order is the key exchange handshakes, then ChangeCipherSpec, then Finished.
            // SentFinished is set last, and only that state lets the server's ChangeCipherSpec
            // through.
            await SendAsync(handshakes, asyncOptions);
            await SendChangeCipherSpecAsync(asyncOptions);
            await SendFinishedAsync(asyncOptions);

            ClientStreamState.ProtocolState = TlsClientProtocolState.SentFinished;
        }

        /// <summary>
        /// Accepted after ServerHello or Certificate only, so a duplicate ServerKeyExchange, or one
        /// that arrives after a CertificateRequest, is rejected. It is stored for
        /// CreateClientKeyExchanger.
        /// </summary>
        protected override Task ProcessServerKeyExchangeAsyncCore(
            [NotNull] TlsRecord record,
            [NotNull] TlsHandshake handshake,
            [NotNull] TlsServerKeyExchange serverKeyExchange,
            AsyncOptions asyncOptions)
        {
            if (ClientStreamState.ProtocolState < TlsClientProtocolState.ReceivedServerHello || ClientStreamState.ProtocolState >= TlsClientProtocolState.ReceivedServerKeyExchange)
            {
                throw new TlsAlertException(TlsAlert.UnexpectedMessage);
            }

            ClientStreamState.ProtocolState = TlsClientProtocolState.ReceivedServerKeyExchange;
            ClientStreamState.ServerKeyExchange = serverKeyExchange;

            return Task.CompletedTask;
        }

        /// <summary>
        /// The new state starts at Created with no stored messages.
        /// </summary>
        protected void ResetClientStreamState()
        {
            ClientStreamState = new TlsClientStreamState();
        }

        /// <summary>
        /// Per-handshake data shared by the Process*AsyncCore overrides. CertificateRequest,
        /// ServerCertificateChain and ServerKeyExchange stay null when the server never sent the
        /// matching message.
        /// </summary>
        protected class TlsClientStreamState
        {
            /// <summary>
            /// The field is volatile, so reads of ProtocolState see the most recent value written.
            /// </summary>
            private volatile TlsClientProtocolState _protocolState;

            [NotNull]
            public TlsCertificateRequest CertificateRequest { get; set; }

            public TlsClientProtocolState ProtocolState
            {
                get => _protocolState;
                set => _protocolState = value;
            }

            [NotNull]
            public TlsCertificateChain ServerCertificateChain { get; set; }

            [NotNull]
            public TlsServerHello ServerHello { get; set; }

            [NotNull]
            public TlsServerKeyExchange ServerKeyExchange { get; set; }
        }

        /// <summary>
        /// The declaration order is relied on: several handlers accept a message only when the
        /// state lies in a range, compared with &lt; and &gt;=, so reordering the members would
        /// change which messages are accepted.
        /// </summary>
        protected enum TlsClientProtocolState
        {
            Created,
            SentClientHello,
            ReceivedServerHello,
            ReceivedCertificate,
            ReceivedServerKeyExchange,
            ReceivedCertificateRequest,
            ReceivedServerHelloDone,
            SentFinished,
            ReceivedChangeCipherSpec,
            ReceivedFinished,
        }
    }
}
