/*
 * Provides one shared placeholder server exchanger. Both of its members throw
 * NotSupportedException, so any use of it fails at once instead of returning a value.
 */
using System;
using System.Security.Cryptography.X509Certificates;

namespace SolteLio.Net.Security.Tls
{
	public static class TlsServerKeyExchanger
	{
		public static readonly ITlsServerKeyExchanger Null = new NullServerKeyExchanger();

		private class NullServerKeyExchanger : ITlsServerKeyExchanger
		{
			public Bytes CalculatePreMasterSecret(X509Certificate2? clientCertificate, TlsClientKeyExchange clientKeyExchange)
			{
				throw new NotSupportedException();
			}

			public TlsServerKeyExchange KeyExchange => throw new NotSupportedException();
		}
	}
}
