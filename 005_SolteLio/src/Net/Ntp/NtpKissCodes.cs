/*
 * Holds the kiss codes an NTP server can put in its reference identifier. Each is exactly four
 * uppercase ASCII letters, so each fills a four-byte field. Comparison with == is ordinal and
 * case-sensitive, so "deny" would not match Denied.
 */
namespace SolteLio.Net.Ntp;

/// <remarks>
/// See https://tools.ietf.org/html/rfc5905#section-7.4
/// </remarks>
public static class NtpKissCodes
{
    public const String Anycast = "ACST";
    public const String Authentication = "AUTH";
    public const String Autokey = "AUTO";
    public const String Broadcast = "BCST";
    public const String Cryptographic = "CRYP";
    public const String Denied = "DENY";
    public const String Dropped = "DROP";
    public const String Initializing = "INIT";
    public const String Multicast = "MCST";
    public const String NoKey = "NKEY";
    public const String Rate = "RATE";
    public const String Remote = "RMOT";
    public const String Restricted = "RSTR";
    public const String Step = "STEP";
}
