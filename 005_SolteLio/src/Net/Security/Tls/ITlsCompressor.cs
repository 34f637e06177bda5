/*
 * Maps a plaintext record to a compressed record.
 */
namespace SolteLio.Net.Security.Tls;

public interface ITlsCompressor
{
    TlsRecord Compress(TlsRecord plaintext);
}
