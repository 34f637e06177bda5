/*
 * Maps a compressed record back to a record.
 */
namespace SolteLio.Net.Security.Tls;

public interface ITlsDecompressor
{
    TlsRecord Decompress(TlsRecord compressed);
}
