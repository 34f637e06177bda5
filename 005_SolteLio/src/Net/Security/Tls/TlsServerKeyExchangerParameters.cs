using System.Security.Cryptography.X509Certificates;

namespace SolteLio.Net.Security.Tls
{
	/// <summary>
	/// Adds the server certificate, whose private key is needed for RSA decryption, to the shared
	/// exchanger inputs.
	/// </summary>
	/// <remarks>
	/// Server side of the key exchange: adds the certificate the server presents.
	/// </remarks>
	public class TlsServerKeyExchangerParameters : TlsKeyExchangerParameters
	{
		public TlsServerKeyExchangerParameters(X509Certificate2 serverCertificate,
		                                       TlsRandom clientRandom,
		                                       TlsRandom serverRandom,
		                                       TlsCipherSuite suite,
		                                       TlsProtocolVersion protocolVersion) :
			base(clientRandom, serverRandom, suite, protocolVersion)
		{
			this.ServerCertificate = serverCertificate;
		}

		/// <summary>
		/// Gets the server certificate.
		/// </summary>
		public X509Certificate2 ServerCertificate { get; }
	}
}
