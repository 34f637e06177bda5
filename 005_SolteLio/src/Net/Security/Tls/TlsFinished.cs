/*
 * Converts between a Finished handshake message and its verify data, which is the whole handshake
 * body, checking the message type on the way in.
 */
using System;
using PostSharp.Patterns.Contracts;

namespace SolteLio.Net.Security.Tls
{
    public class TlsFinished
    {
        public static TlsFinished FromHandshake([NotNull] TlsHandshake handshake)
        {
            Validate.Argument.IsEqualTo("handshake.Type", handshake.Type, TlsHandshakeType.Finished);

            // No length check is made here; the body is taken as-is.
            var verifyData = handshake.Body;

            return new TlsFinished(verifyData);
        }

        public TlsFinished([NotNull] Bytes verifyData) => VerifyData = verifyData;

        public Bytes VerifyData { get; }

        public TlsHandshake ToHandshake() => new TlsHandshake(TlsHandshakeType.Finished, VerifyData);
    }
}
