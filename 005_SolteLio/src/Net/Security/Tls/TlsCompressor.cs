/*
 * Holds the one shared compressor of the null compression method, which returns each plaintext
 * record as it was given.
 */
namespace SolteLio.Net.Security.Tls
{
    public static class TlsCompressor
    {
        /// <summary>
        /// Passes records through unchanged.
        /// </summary>
        public static readonly ITlsCompressor Null = new NullCompressor();

        private sealed class NullCompressor : ITlsCompressor
        {
            public TlsRecord Compress(TlsRecord plaintext) => plaintext;
        }
    }
}
