namespace SolteLio.Net.Security.Tls;

/// <remarks>
/// See https://en.wikipedia.org/wiki/Transport_Layer_Security#Alert_protocol.
/// </remarks>
public enum TlsAlertDescription
{
    /// <remarks>
    /// Don't send any more messages on this connection.
    /// </remarks>
    CloseNotify = 0,

    /// <remarks>
    /// An inappropriate message was received.
    /// </remarks>
    UnexpectedMessage = 10,

    /// <remarks>
    /// This alert is returned if a record is received with an incorrect MAC.
    /// </remarks>
    BadRecordMac = 20,

    /// <remarks>
    /// A TLSCiphertext decrypted in an invalid way: either it wasn't an even multiple of the block length,
    /// or its padding values are, when checked, incorrect.
    /// </remarks>
    DecryptionFailed = 21,

    /// <remarks>
    /// A TLSCiphertext record was received that had a length more than 2^14 + 2048 bytes,
    /// or a record decrypted to a TLSCompressed record with more than 2^14 + 1024 bytes.
    /// </remarks>
    RecordOverflow = 22,

    /// <remarks>
    /// The decompression function received improper input (e.g. data that would expand to excessive length).
    /// </remarks>
    DecompressionFailure = 30,

    /// <remarks>
    /// Reception of a handshake is not acceptable.
    /// </remarks>
    HandshakeFailure = 40,

    /// <remarks>
    /// This alert was used in SSLv3 but not any version of TLS. It may have been sent by clients or servers
    /// to indicate that no certificate was available.
    /// </remarks>
    NoCertificate = 41,

    /// <remarks>
    /// A certificate was corrupt, contained signatures that did not verify correctly, etc.
    /// </remarks>
    BadCertificate = 42,

    /// <remarks>
    /// A certificate was of an unsupported type.
    /// </remarks>
    UnsupportedCertificate = 43,

    /// <remarks>
    /// A certificate was revoked by its signer.
    /// </remarks>
    CertificateRevoked = 44,

    /// <remarks>
    /// A certificate has expired or is not currently valid.
    /// </remarks>
    CertificateExpired = 45,

    /// <remarks>
    /// Some other (unspecified) issue arose in processing the certificate, rendering it unacceptable.
    /// </remarks>
    CertificateUnknown = 46,

    /// <remarks>
    /// A field in the handshake was out of range or inconsistent with other fields.
    /// </remarks>
    IllegalParameter = 47,

    /// <remarks>
    /// A valid certificate chain or partial chain was received, but the certificate was not accepted because the CA
    /// certificate could not be located or couldn't be matched with a known, trusted CA.
    /// </remarks>
    UnknownCertificateAuthority = 48,

    /// <remarks>
    /// A valid certificate or PSK was received, but when access control was applied, the sender decided not to proceed
    /// with negotiation.
    /// </remarks>
    AccessDenied = 49,

    /// <remarks>
    /// A message could not be decoded because some field was out of the specified range or the length of the message was
    /// incorrect. This alert is used for errors where it is not obvious that the error was caused by a violation of an
    /// explicit syntax requirement.
    /// </remarks>
    DecodeError = 50,

    /// <remarks>
    /// A handshake cryptographic operation failed, including being unable to correctly verify a signature,
    /// decrypt a key exchange, or validate a finished message.
    /// </remarks>
    DecryptError = 51,

    /// <remarks>
    /// This alert was used in some earlier versions of TLS, and may have permitted certain attacks against the
    /// CBC mode used in versions of TLS prior to 1.1. It MUST NOT be sent by compliant implementations.
    /// </remarks>
    ExportRestriction = 60,

    /// <remarks>
    /// The protocol version the client attempted to negotiate is recognized, but not supported.
    /// </remarks>
    ProtocolVersion = 70,

    /// <remarks>
    /// Returned instead of HANDSHAKE_FAILURE when a negotiation has failed specifically because the server requires
    /// ciphers more secure than those supported by the client.
    /// </remarks>
    InsufficientSecurity = 71,

    /// <remarks>
    /// An internal error unrelated to the peer or the correctness of the protocol makes it impossible to
    /// continue such as a memory allocation failure.
    /// </remarks>
    InternalError = 80,

    /// <remarks>
    /// This handshake is being cancelled for some reason unrelated to a protocol failure.
    /// </remarks>
    UserCanceled = 90,

    /// <remarks>
    /// Sent by the client in response to a hello request or by the server in response to a client hello after
    /// initial handshaking. Because TLS does not support renegotiation, this message closes the connection.
    /// </remarks>
    NoRenegotiation = 100,

    /// <remarks>
    /// Sent by clients that receive an extended server hello containing an extension that they do not support.
    /// </remarks>
    UnsupportedExtension = 110
}
