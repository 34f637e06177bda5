/*
 * Stratum levels numbered implicitly, so each member's value is its position. None is 0 and
 * PrimaryServer is 1. SecondaryServerN has the value N plus one, so SecondaryServer14 is 15 and
 * Unsynchronized is 16.
 */
namespace SolteLio.Net.Ntp;

/// <remarks>
/// See https://tools.ietf.org/html/rfc5905#section-7.3.
/// </remarks>
public enum NtpStratum
{
    None,
    PrimaryServer,
    SecondaryServer1,
    SecondaryServer2,
    SecondaryServer3,
    SecondaryServer4,
    SecondaryServer5,
    SecondaryServer6,
    SecondaryServer7,
    SecondaryServer8,
    SecondaryServer9,
    SecondaryServer10,
    SecondaryServer11,
    SecondaryServer12,
    SecondaryServer13,
    SecondaryServer14,
    Unsynchronized
}
