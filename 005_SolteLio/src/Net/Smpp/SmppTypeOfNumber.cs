/*
 * Type-of-number codes from 0x00 to 0x06, contiguous; Unknown is 0 and is the default.
 */
namespace SolteLio.Net.Smpp;

/// <remarks>
/// See https://smpp.org/SMPP_v3_4_Issue1_2.pdf 5.2.5.
/// </remarks>
public enum SmppTypeOfNumber
{
    Unknown = 0x00,
    International = 0x01,
    National = 0x02,
    NetworkSpecific = 0x03,
    SubscriberNumber = 0x04,
    Alphanumeric = 0x05,
    Abbreviated = 0x06,
}
