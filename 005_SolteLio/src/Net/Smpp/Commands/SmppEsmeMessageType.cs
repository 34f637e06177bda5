/*
 * Message types at 0x08 and 0x10. These bits do not overlap the messaging-mode or GSM-feature
 * bits, so all three can be ORed into one byte.
 */
namespace SolteLio.Net.Smpp.Commands;

/// <remarks>
/// See https://www.sms-timing.com/sms-timing-smpp-guide/messagingmode.html.
/// </remarks>
public enum SmppEsmeMessageType
{
    Default = 0x00,
    EsmeDeliveryAcknowledgement = 0x08,
    EsmeManualAcknowledgement = 0x10,
}
