/*
 * Messaging modes from 0x00 to 0x03, which sit in the lowest two bits of a byte.
 */
namespace SolteLio.Net.Smpp.Commands;

/// <remarks>
/// See https://www.sms-timing.com/sms-timing-smpp-guide/messagingmode.html.
/// </remarks>
public enum SmppMessagingMode
{
    Default = 0x00,
    Datagram = 0x01,
    Forward = 0x02,
    StoreAndForward = 0x03,
}
