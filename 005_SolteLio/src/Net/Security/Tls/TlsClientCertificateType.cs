/*
 * Client certificate type codes, each assigned explicitly, with gaps between 6, 20 and 64. A
 * received byte in a gap casts to an unnamed value. None is 0.
 */
namespace SolteLio.Net.Security.Tls;

public enum TlsClientCertificateType
{
    // IANA assigned.
    None                = 0,
    RsaSign             = 1,
    DssSign             = 2,
    RsaFixedDh          = 3,
    DssFixedDh          = 4,
    RsaEphemeralDh      = 5,
    DssEphemeralDh      = 6,
    FortezzaDms         = 20,
    EcdsaSign           = 64,
    RsaFixedEcdh        = 65,
    EcdsaFixedEcdh      = 66
}
