/*
 * Maps hello extension names to their two-byte type codes, each assigned explicitly. A code that
 * is not listed, such as 24, casts to an unnamed value that a switch falls past.
 */
namespace SolteLio.Net.Security.Tls;

/// <remarks>See https://tools.ietf.org/html/rfc3546#section-2.3 and https://tools.ietf.org/html/rfc5246#section-7.4.1.4.</remarks>
public enum TlsExtensionType
{
    /// <summary>
    /// ServerName is 0, so default(TlsExtensionType) and any unset field read as ServerName rather
    /// than as "none".
    /// </summary>
    ServerName                              = 0,  // RFC 4366
    MaxFragmentLength                       = 1,  // RFC 4366
    ClientCertificateUrl                    = 2,  // RFC 4366
    TrustedCaKeys                           = 3,  // RFC 4366
    TruncatedHmac                           = 4,  // RFC 4366
    StatusRequest                           = 5,  // RFC 4366
    UserMapping                             = 6,  // RFC 4681
    ClientAuthz                             = 7,  // RFC 5878
    ServerAuthz                             = 8,  // RFC 5878
    CertificateTypes                        = 9,  // RFC 5878
    EllipticCurves                          = 10, // [RFC-ietf-tls-ecc-new-mark-09]
    EllipticCurvePointFormats               = 11, // [RFC-ietf-tls-ecc-new-mark-09]
    Srp                                     = 12, // [RFC-ietf-tls-srp-13]
    SignatureAlgorithms                     = 13, // [RFC-ietf-tls-rfc4680bis-11]
    Srtp                                    = 14, // [RFC-ietf-srtp-dtls-encrypt-09]
    Heartbeat                               = 15, // [RFC-ietf-tls-dtls-heartbeat-06]
    ApplicationLayerProtocolNegotiation     = 16, // [RFC-ietf-tls-applayerprotoneg-05]
    StatusRequestv2                         = 17, // [RFC-ietf-tls-multiple-cert-status-extension-05]
    SignedCertificateTimestamp              = 18, // [RFC-ietf-tls-certificate-transparency-05]
    ClientCertificateType                   = 19, // [RFC-ietf-tls-oob-pubkey-09]
    ServerCertificateType                   = 20, // [RFC-ietf-tls-oob-pubkey-09]
    Padding                                 = 21, // [draft-agl-tls-padding-03]
    EncryptThenMac                          = 22, // [RFC-ietf-tls-encrypt-then-mac-02]
    ExtendedMasterSecret                    = 23, // [RFC-ietf-tls-session-hash-05]
    /// <summary>
    /// SessionTicket jumps to 35, so no member here uses the codes 24 to 34.
    /// </summary>
    SessionTicket                           = 35, // RFC 5077
    /// <summary>
    /// This 0xFF01 fits the two-byte type field. It equals
    /// TlsEcNamedCurve.ArbitraryExplicitPrimeCurves numerically, but the two are distinct enum
    /// types and compare only after a cast.
    /// </summary>
    RenegotiationInfo                       = 0xFF01 // RFC 5746
}
