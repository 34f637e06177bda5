/*
 * Flag bits that combine with |. Udhi (0x40) plus SetReplyPath (0x80) gives 0xC0, which is
 * SetUdhiAndReplyPath.
 */
namespace SolteLio.Net.Smpp.Commands;

/// <remarks>
/// See https://www.sms-timing.com/sms-timing-smpp-guide/messagingmode.html.
/// </remarks>
[Flags]
public enum SmppEsmeGsmFeatures
{
    None = 0x00,
    Udhi = 0x40,
    SetReplyPath = 0x80,
    SetUdhiAndReplyPath = Udhi | SetReplyPath,
}
