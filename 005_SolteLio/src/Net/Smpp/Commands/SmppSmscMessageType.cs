/*
 * Message-type values held in bits 2 to 5 of the SMPP esm_class byte. This is a plain enum, not
 * [Flags].
 */
namespace SolteLio.Net.Smpp.Commands
{
    public enum SmppSmscMessageType
    {
        Default = 0,

        SmscDeliveryReceipt = 1 << 2,

        SmeDeliveryAcknowledgement = 1 << 3,

        SmeManualAcknowledgement = 1 << 4,

        IntermediateNotification = 1 << 5,

        /// <summary>
        /// 8 + 16 = 24, which are the same bits as the two acknowledgement values together, so
        /// compare whole values rather than testing single bits.
        /// </summary>
        ConversationAbort = (1 << 3) + (1 << 4)
    }
}
