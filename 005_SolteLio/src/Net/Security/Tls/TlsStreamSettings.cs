/*
 * Holds the options common to TLS streams: the wrapped inner stream, revocation checking, whether
 * the inner stream stays open, the certificate selection and validation callbacks, and the allowed
 * protocol version range. Only InnerStream is fixed at construction; the rest can be set.
 */
using System.IO;
using System.Net.Security;
using PostSharp.Patterns.Contracts;

namespace SolteLio.Net.Security.Tls
{
    [Sealable]
    public class TlsStreamSettings : Sealable
    {
        /// <summary>
        /// Revocation checking and leaving the inner stream open both default to false, and both
        /// callbacks default to null.
        /// </summary>
        bool _checkCertRevocationStatus;
        bool _leaveInnerStreamOpen;
        LocalCertificateSelectionCallback _localCertificateSelectionCallback;
        /// <summary>
        /// By default any version from TLS 1.2 up to TlsProtocolVersion.Latest is allowed; both
        /// bounds reject null through their contracts.
        /// </summary>
        TlsProtocolVersion _maxProtocolVersion = TlsProtocolVersion.Latest;
        TlsProtocolVersion _minProtocolVersion = TlsProtocolVersion.V12;
        RemoteCertificateValidationCallback _remoteCertificateValidationCallback;

        public TlsStreamSettings([NotNull] Stream innerStream)
        {
            InnerStream = innerStream;
        }

        public bool CheckCertRevocationStatus
        {
            get => _checkCertRevocationStatus;
            set => _checkCertRevocationStatus = value;
        }

        public Stream InnerStream { get; }

        public bool LeaveInnerStreamOpen
        {
            get => _leaveInnerStreamOpen;
            set => _leaveInnerStreamOpen = value;
        }

        public LocalCertificateSelectionCallback LocalCertificateSelectionCallback
        {
            get => _localCertificateSelectionCallback;
            set => _localCertificateSelectionCallback = value;
        }

        [NotNull]
        public TlsProtocolVersion MaxProtocolVersion
        {
            get => _maxProtocolVersion;
            set => _maxProtocolVersion = value;
        }

        [NotNull]
        public TlsProtocolVersion MinProtocolVersion
        {
            get => _minProtocolVersion;
            set => _minProtocolVersion = value;
        }

        public RemoteCertificateValidationCallback RemoteCertificateValidationCallback
        {
            get => _remoteCertificateValidationCallback;
            set => _remoteCertificateValidationCallback = value;
        }
    }
}
