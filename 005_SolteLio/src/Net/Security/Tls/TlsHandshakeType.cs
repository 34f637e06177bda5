namespace SolteLio.Net.Security.Tls;

public enum TlsHandshakeType
{
    /// <summary>
    /// Values match the handshake type byte; gaps such as 3 to 10 are not listed, so keep explicit
    /// numbers.
    /// </summary>
    HelloRequest            = 0,  // RFC 5246
    ClientHello             = 1,  // RFC 5246
    ServerHello             = 2,  // RFC 5246
    Certificate             = 11, // RFC 5246
    ServerKeyExchange       = 12, // RFC 5246
    CertificateRequest      = 13, // RFC 5246
    ServerHelloDone         = 14, // RFC 5246
    CertificateVerify       = 15, // RFC 5246
    ClientKeyExchange       = 16, // RFC 5246
    Finished                = 20  // RFC 5246
}
