/*
 * Maps each named TLS cipher suite to its two-byte wire code, so a value read from a hello message
 * converts by a plain cast. Members are grouped by key exchange and cipher rather than sorted by
 * code, so declaration order and numeric order differ. Every value is assigned explicitly. A code
 * with no member still casts without error, but it yields an unnamed value and Enum.IsDefined
 * returns false. To write a code, send the high byte first: 0xC02F becomes 0xC0 followed by 0x2F.
 */
namespace SolteLio.Net.Security.Tls;

/// <remarks>
/// The suite name is composed as follows:
/// 
/// 1. Key exchange algorithm.
/// 2. Authentication algorithm.
/// 3. Cipher algorithm for encrypting application data.
/// 4. Hash algorithm for producing PRF, authentication and key derivation values.
///        This field is also used as the HMAC in the TLS record protocol.
/// 
/// See https://csrc.nist.gov/CSRC/media/Publications/fips/197/final/documents/fips-197.pdf.
/// See https://csrc.nist.gov/CSRC/media/Publications/fips/46/3/archive/1999-10-25/documents/fips46-3.pdf.
/// See https://csrc.nist.gov/CSRC/media/Publications/fips/180/3/archive/2008-10-31/documents/fips180-3_final.pdf.
/// </remarks>
public enum TlsCipherSuiteCode
{
    /// <summary>
    /// NullWithNullNull is zero, so default(TlsCipherSuiteCode) and any unset field read as this
    /// all-null suite rather than as "no suite".
    /// </summary>
    NullWithNullNull                    = 0x0000,

    RsaWithNullMd5                      = 0x0001,
    RsaWithNullSha                      = 0x0002,
    /// <summary>
    /// This code, 0x003B, is out of step with its neighbours. Sorted by value it falls after
    /// DhAnonWithAes256CbcSha (0x003A) and before RsaWithAes128CbcSha256 (0x003C).
    /// </summary>
    RsaWithNullSha256                   = 0x003B,
    RsaWithRc4128Md5                    = 0x0004,
    RsaWithRc4128Sha                    = 0x0005,
    RsaWith3DesEdeCbcSha                = 0x000A,
    RsaWithAes128CbcSha                 = 0x002F,
    RsaWithAes256CbcSha                 = 0x0035,
    RsaWithAes128CbcSha256              = 0x003C,
    RsaWithAes256CbcSha256              = 0x003D,

    DhDssWith3DesEdeCbcSha              = 0x000D,
    DhRsaWith3DesEdeCbcSha              = 0x0010,
    DheDssWith3DesEdeCbcSha             = 0x0013,
    DheRsaWith3DesEdeCbcSha             = 0x0016,

    DhDssWithAes128CbcSha               = 0x0030,
    DhRsaWithAes128CbcSha               = 0x0031,
    DheDssWithAes128CbcSha              = 0x0032,
    DheRsaWithAes128CbcSha              = 0x0033,

    DhDssWithAes256CbcSha               = 0x0036,
    DhRsaWithAes256CbcSha               = 0x0037,
    DheDssWithAes256CbcSha              = 0x0038,
    DheRsaWithAes256CbcSha              = 0x0039,

    DhDssWithAes128CbcSha256            = 0x003E,
    DhRsaWithAes128CbcSha256            = 0x003F,
    DheDssWithAes128CbcSha256           = 0x0040,
    /// <summary>
    /// This member jumps to 0x0067 while the rest of its group runs from 0x003E to 0x0040. No
    /// member here uses the codes 0x0041 to 0x0066.
    /// </summary>
    DheRsaWithAes128CbcSha256           = 0x0067,

    DhDssWithAes256CbcSha256            = 0x0068,
    DhRsaWithAes256CbcSha256            = 0x0069,
    DheDssWithAes256CbcSha256           = 0x006A,
    DheRsaWithAes256CbcSha256           = 0x006B,

    DhAnonWithRc4128Md5                 = 0x0018,
    DhAnonWith3DesEdeCbcSha             = 0x001B,
    DhAnonWithAes128CbcSha              = 0x0034,
    DhAnonWithAes256CbcSha              = 0x003A,
    DhAnonWithAes128CbcSha256           = 0x006C,
    DhAnonWithAes256CbcSha256           = 0x006D,

    /// <summary>
    /// The GCM suites form one unbroken run from 0x009C to 0x00A7. Each 128-bit suite has an even
    /// code and its 256-bit partner is the next code, for example 0x009C and 0x009D.
    /// </summary>
    RsaWithAes128GcmSha256              = 0x009C,
    RsaWithAes256GcmSha384              = 0x009D,
    DheRsaWithAes128GcmSha256           = 0x009E,
    DheRsaWithAes256GcmSha384           = 0x009F,
    DhRsaWithAes128GcmSha256            = 0x00A0,
    DhRsaWithAes256GcmSha384            = 0x00A1,
    DheDssWithAes128GcmSha256           = 0x00A2,
    DheDssWithAes256GcmSha384           = 0x00A3,
    DhDssWithAes128GcmSha256            = 0x00A4,
    DhDssWithAes256GcmSha384            = 0x00A5,
    DhAnonWithAes128GcmSha256           = 0x00A6,
    DhAnonWithAes256GcmSha384           = 0x00A7,

    /// <summary>
    /// The elliptic-curve suites use the high byte 0xC0. These codes exceed 0x7FFF but still fit in
    /// Int32, the default underlying type. Within each block of five, consecutive codes step
    /// through Null, Rc4, 3Des, Aes128 and Aes256, so EcdhEcdsa runs from 0xC001 to 0xC005.
    /// </summary>
    EcdhEcdsaWithNullSha                = 0xC001,
    EcdhEcdsaWithRc4128Sha              = 0xC002,
    EcdhEcdsaWith3DesEdeCbcSha          = 0xC003,
    EcdhEcdsaWithAes128CbcSha           = 0xC004,
    EcdhEcdsaWithAes256CbcSha           = 0xC005,

    EcdheEcdsaWithNullSha               = 0xC006,
    EcdheEcdsaWithRc4128Sha             = 0xC007,
    EcdheEcdsaWith3DesEdeCbcSha         = 0xC008,
    EcdheEcdsaWithAes128CbcSha          = 0xC009,
    EcdheEcdsaWithAes256CbcSha          = 0xC00A,

    EcdhRsaWithNullSha                  = 0xC00B,
    EcdhRsaWithRc4128Sha                = 0xC00C,
    EcdhRsaWith3DesEdeCbcSha            = 0xC00D,
    EcdhRsaWithAes128CbcSha             = 0xC00E,
    EcdhRsaWithAes256CbcSha             = 0xC00F,

    EcdheRsaWithNullSha                 = 0xC010,
    EcdheRsaWithRc4128Sha               = 0xC011,
    EcdheRsaWith3DesEdeCbcSha           = 0xC012,
    EcdheRsaWithAes128CbcSha            = 0xC013,
    EcdheRsaWithAes256CbcSha            = 0xC014,

    EcdhAnonWithNullSha                 = 0xC015,
    EcdhAnonWithRc4128Sha               = 0xC016,
    EcdhAnonWith3DesEdeCbcSha           = 0xC017,
    EcdhAnonWithAes128CbcSha            = 0xC018,
    EcdhAnonWithAes256CbcSha            = 0xC019,

    /// <summary>
    /// No member here uses the codes 0xC01A to 0xC022; the run resumes at 0xC023 with pairs in
    /// which the ephemeral variant comes first.
    /// </summary>
    EcdheEcdsaWithAes128CbcSha256       = 0xC023,
    EcdheEcdsaWithAes256CbcSha384       = 0xC024,
    EcdhEcdsaWithAes128CbcSha256        = 0xC025,
    EcdhEcdsaWithAes256CbcSha384        = 0xC026,

    EcdheRsaWithAes128CbcSha256         = 0xC027,
    EcdheRsaWithAes256CbcSha384         = 0xC028,
    EcdhRsaWithAes128CbcSha256          = 0xC029,
    EcdhRsaWithAes256CbcSha384          = 0xC02A,

    /// <summary>
    /// The AES-GCM elliptic-curve suites occupy 0xC02B to 0xC032. In each pair, the ephemeral
    /// variant comes first and holds the lower code.
    /// </summary>
    EcdheEcdsaWithAes128GcmSha256       = 0xC02B,
    EcdheEcdsaWithAes256GcmSha384       = 0xC02C,
    EcdhEcdsaWithAes128GcmSha256        = 0xC02D,
    EcdhEcdsaWithAes256GcmSha384        = 0xC02E,

    EcdheRsaWithAes128GcmSha256         = 0xC02F,
    EcdheRsaWithAes256GcmSha384         = 0xC030,
    EcdhRsaWithAes128GcmSha256          = 0xC031,
    EcdhRsaWithAes256GcmSha384          = 0xC032,
}
