/*
 * Named curves numbered implicitly from None at 0, so Sect163K1 is 1 and Secp521R1 is 25.
 * Inserting or reordering a member above the two explicit values at the end shifts every later
 * code.
 */
namespace SolteLio.Net.Security.Tls;

public enum TlsEcNamedCurve
{
    None,
    Sect163K1,
    Sect163R1,
    Sect163R2,
    Sect193R1,
    Sect193R2,
    Sect233K1,
    Sect233R1,
    Sect239K1,
    Sect283K1,
    Sect283R1,
    Sect409K1,
    Sect409R1,
    Sect571K1,
    Sect571R1,
    Secp160K1,
    Secp160R1,
    Secp160R2,
    Secp192K1,
    Secp192R1,
    Secp224K1,
    Secp224R1,
    Secp256K1,
    Secp256R1,
    Secp384R1,
    Secp521R1,

    // values 0xFE00-FEFF reserved for private use.
    ArbitraryExplicitPrimeCurves        = 0xFF01,
    ArbitraryExplicitCharacteristic2Curves        = 0xFF02,
}
