/*
 * Describes one cipher: its algorithm, its kind, and the key, IV and block lengths callers need to
 * size key material. It builds an encryptor or decryptor from parameters.
 */
namespace SolteLio.Net.Security.Tls;

public interface ITlsCipher
{
    TlsCipherAlgorithm Algorithm { get; }
    Int32 BlockLength { get; }
    Int32 FixedIVLength { get; }
    Int32 KeyLength { get; }
    Int32 RecordIVLength { get; }
    TlsCipherType Type { get; }

    ITlsDecryptor CreateDecryptor([NotNull] TlsCipherParameters parameters);
    ITlsEncryptor CreateEncryptor([NotNull] TlsCipherParameters parameters);
}
