/*
 * Point formats numbered implicitly from Uncompressed at 0 to AnsiX962CompressedChar2 at 2.
 */
namespace SolteLio.Net.Security.Tls;

public enum TlsEcPointFormat
{
    Uncompressed,
    AnsiX962CompressedPrime,
    AnsiX962CompressedChar2
}
