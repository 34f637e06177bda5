using System.Security.Cryptography.X509Certificates;

namespace SolteLio.Net.Security.Tls
{
	/// <summary>
	/// Adds the server certificate, whose private key is needed for RSA decryption, to the shared
	/// exchanger inputs.
	/// </summary>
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

		public X509Certificate2 ServerCertificate { get; }
	}
}
