/*
 * Acknowledgement flags; Delivery (0x04) | Manual (0x08) gives 0x0C, which is DeliveryAndManual.
 */
namespace SolteLio.Net.Smpp.Commands;

/// <remarks>
/// See https://www.smssolutions.net/tutorials/smpp/smpp-submit_sm/.
/// </remarks>
[Flags]
public enum SmppSmeAcknowledgements
{
    None = 0x00,
    Delivery = 0x04,
    Manual = 0x08,
    DeliveryAndManual = Delivery | Manual,
}
