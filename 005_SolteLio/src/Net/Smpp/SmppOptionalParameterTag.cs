/*
 * Optional parameter tags, each a 16-bit code assigned explicitly and grouped by high byte. The
 * 0x00 group holds network and address details, 0x02 ports and concatenation, 0x03 callbacks, 0x04
 * delivery state, and 0x12 and 0x13 display and reply details.
 */
namespace SolteLio.Net.Smpp;

/// <remarks>
/// See https://smpp.org/SMPP_v3_4_Issue1_2.pdf 5.3.2.
/// </remarks>
public enum SmppOptionalParameterTag
{
    /// <summary>
    /// None is 0, so default(SmppOptionalParameterTag) means no tag rather than a real parameter.
    /// </summary>
    None = 0x0000,

    DestinationAddressSubcomponent = 0x0005,
    DestinationNetworkType = 0x0006,
    DestinationBearerType = 0x0007,
    DestinationTelematicsId = 0x0008,

    SourceAddressSubcomponent = 0x000D,
    SourceNetworkType = 0x000E,
    SourceBearerType = 0x000F,
    SourceTelematicsId = 0x0010,

    QualityOfServiceTimeToLive = 0x0017,

    PayloadType = 0x0019,
    AdditionalStatusInfoText = 0x001D,
    ReceiptedMessageId = 0x001E,
    MobileStatusMessageWaitFacilities = 0x0030,

    PrivacyIndicator = 0x0201,
    SourceSubaddress = 0x0202,
    DestinationSubaddress = 0x0203,
    UserMessageReference = 0x0204,
    UserResponseCode = 0x0205,
    SourcePort = 0x020A,
    DestinationPort = 0x020B,
    ConcatenatedShortMessageNumber = 0x020C,
    LanguageIndicator = 0x020D,
    ConcatenatedShortMessageCount = 0x020E,
    ConcatenatedShortMessageSequenceNumber = 0x020F,
    SmppVersion = 0x0210,

    CallbackNumberPresentation = 0x0302,
    CallbackNumberTag = 0x0303,
    NumberOfMessages = 0x0304,
    CallbackNumber = 0x0381,

    DeliveryPendingFlagResult = 0x0420,
    SetDeliveryPendingFlag = 0x0421,
    MobileStationAvailabilityStatus = 0x0422,
    NetworkErrorCode = 0x0423,
    /// <summary>
    /// MessagePayload is 0x0424. Its group runs contiguously from 0x0420 to 0x0427, so each of
    /// those codes maps to a member.
    /// </summary>
    MessagePayload = 0x0424,
    DeliveryFailureReason = 0x0425,
    MoreMessagesToSend = 0x0426,
    MessageState = 0x0427,

    UssdServiceOperation = 0x0501,

    DisplayTime = 0x1201,
    SmsSignal = 0x1203,
    MobileStationValidity = 0x1204,
    AlertOnMessageDelivery = 0x130C,

    ItsReplyType = 0x1380,
    ItsSessionInfo = 0x1383,
}
