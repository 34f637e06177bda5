/*
 * Names a compression algorithm and creates its compressor and decompressor.
 */
namespace SolteLio.Net.Security.Tls;

public interface ITlsCompression
{
    TlsCompressionAlgorithm Algorithm { get; }

    ITlsCompressor CreateCompressor();
    ITlsDecompressor CreateDecompressor();
}
