/*
 * Numbering plan codes of one byte each, with gaps such as 0x02 and 0x05. Unknown is 0 and is the
 * default.
 */
namespace SolteLio.Net.Smpp;

/// <remarks>
/// See https://smpp.org/SMPP_v3_4_Issue1_2.pdf 5.2.6.
/// </remarks>
public enum SmppNumericPlanIndicator
{
    Unknown = 0x00,
    Isdn = 0x01,
    Data = 0x03,
    Telex = 0x04,
    LandMobile = 0x06,
    National = 0x08,
    Private = 0x09,
    Ermes = 0x0A,
    Internet = 0x0E,
    Wap = 0x12,
}
