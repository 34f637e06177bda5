using System.Security.Cryptography.X509Certificates;

namespace SolteLio.Net.Security.Tls
{
    /// <summary>
    /// Server side of the key exchange: adds the certificate the server presents.
    /// </summary>
    public class TlsServerKeyExchangerParameters : TlsKeyExchangerParameters
    {
        /// <summary>
        /// Gets the server certificate.
        /// </summary>
        public X509Certificate2 ServerCertificate { get; }
    }
}
