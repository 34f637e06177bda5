/*
 * Supplies a placeholder key exchanger whose key exchange message and pre-master secret both throw
 * NotSupportedException when read.
 */
using System;
using PostSharp.Patterns.Contracts;

namespace SolteLio.Net.Security.Tls
{
    public static class TlsClientKeyExchanger
    {
        public static readonly ITlsClientKeyExchanger Null = new NullClientKeyExchanger();

        class NullClientKeyExchanger : ITlsClientKeyExchanger
        {
            public TlsClientKeyExchange KeyExchange => throw new NotSupportedException();

            public Bytes PreMasterSecret => throw new NotSupportedException();
        }
    }
}
