/*
 * Holds the one shared decompressor of the null compression method, which returns each received
 * record as it was given.
 */
namespace SolteLio.Net.Security.Tls
{
    public static class TlsDecompressor
    {
        /// <summary>
        /// Passes records through unchanged.
        /// </summary>
        public static readonly ITlsDecompressor Null = new NullDecompressor();

        private sealed class NullDecompressor : ITlsDecompressor
        {
            public TlsRecord Decompress(TlsRecord compressed) => compressed;
        }
    }
}
