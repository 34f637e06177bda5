using System.Linq;

namespace SolteLio.Net.Security.Tls
{
    /// <summary>
    /// The compression methods a TLS stream can negotiate; only the null method exists.
    /// </summary>
    public static class TlsCompression
    {
        public static readonly ITlsCompression Null = new NullCompression();

        private static readonly ITlsCompression[] All = { Null };

        /// <summary>
        /// Null when the algorithm is not one of ours, so the caller can refuse the handshake.
        /// </summary>
        public static ITlsCompression Find(TlsCompressionAlgorithm algorithm) => All.FirstOrDefault(x => x.Algorithm == algorithm);

        private sealed class NullCompression : ITlsCompression
        {
            public TlsCompressionAlgorithm Algorithm => TlsCompressionAlgorithm.Null;

            public ITlsCompressor CreateCompressor() => TlsCompressor.Null;

            public ITlsDecompressor CreateDecompressor() => TlsDecompressor.Null;
        }
    }
}
