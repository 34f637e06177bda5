/*
 * SMPP command identifiers. Each response is its request with the high bit 0x80000000 set, so
 * SubmitShortMessageRequest 0x00000004 pairs with response 0x80000004. The underlying type is
 * Int64 because 0x80000000 exceeds Int32.MaxValue and would not compile as an Int32 constant.
 * Writing an identifier to a 32-bit field needs an explicit narrowing cast.
 */
namespace SolteLio.Net.Smpp;

/// <remarks>
/// See https://smpp.org/SMPP_v3_4_Issue1_2.pdf.
/// </remarks>
public enum SmppCommandId : Int64
{
    None = 0,

    /// <summary>
    /// GenericAcknowledge is the high bit alone, with no request counterpart; OutBind and
    /// AlertNotification likewise have no response member.
    /// </summary>
    GenericAcknowledge = 0x80000000,

    BindReceiverRequest = 0x00000001,
    BindReceiverResponse = 0x80000001,

    BindTransmitterRequest = 0x00000002,
    BindTransmitterResponse = 0x80000002,

    QueryShortMessageRequest = 0x00000003,
    QueryShortMessageResponse = 0x80000003,

    SubmitShortMessageRequest = 0x00000004,
    SubmitShortMessageResponse = 0x80000004,

    DeliverShortMessageRequest = 0x00000005,
    DeliverShortMessageResponse = 0x80000005,

    UnbindRequest = 0x00000006,
    UnbindResponse = 0x80000006,

    ReplaceShortMessageRequest = 0x00000007,
    ReplaceShortMessageResponse = 0x80000007,

    CancelShortMessageRequest = 0x00000008,
    CancelShortMessageResponse = 0x80000008,

    BindTransceiverRequest = 0x00000009,
    BindTransceiverResponse = 0x80000009,

    OutBind = 0x0000000B,

    EnquireLinkRequest = 0x00000015,
    EnquireLinkResponse = 0x80000015,

    SubmitMultipleShortMessagesRequest = 0x00000021,
    SubmitMultipleShortMessagesResponse = 0x80000021,

    AlertNotification = 0x00000102,

    /// <remarks>
    /// This operation is deprecated in peer facilitations, see
    /// https://smpp.org/SMPP_v5.pdf.
    /// </remarks>
    DatagramShortMessageRequest = 0x00000103,
    DatagramShortMessageResponse = 0x80000103,
}
