/*
 * SMPP command status codes, each assigned explicitly, with gaps. For example, 0x09, 0x10 and 0x12
 * have no member, so casting them yields unnamed values and Enum.IsDefined returns false. Success
 * is 0, so default(SmppCommandStatus) reads as success rather than as an unset status.
 */
namespace SolteLio.Net.Smpp;

/// <remarks>
/// See https://smpp.org/SMPP_v3_4_Issue1_2.pdf 5.1.3.
/// </remarks>
/// <remarks>
/// When adding see https://smpp.org/SMPP_v5.pdf.
/// </remarks>
public enum SmppCommandStatus
{
    Success = 0x00000000,
    InvalidMessageLength = 0x00000001,
    InvalidCommandLength = 0x00000002,
    InvalidCommandId = 0x00000003,
    InvalidBindStatus = 0x00000004,
    AlreadyBound = 0x00000005,
    InvalidPriorityFlag = 0x00000006,
    InvalidRegisteredDeliveryFlag = 0x00000007,
    SystemError = 0x00000008,
    /// <summary>
    /// The values skip 0x09 here; InvalidSourceAddress is 0x0A, not the next code after
    /// SystemError.
    /// </summary>
    InvalidSourceAddress = 0x0000000A,
    InvalidDestinationAddress = 0x0000000B,
    InvalidMessageId = 0x0000000C,
    BindFailed = 0x0000000D,
    InvalidPassword = 0x0000000E,
    InvalidSystemId = 0x0000000F,
    CancelShortMessageFailed = 0x00000011,
    ReplaceShortMessageFailed = 0x00000013,
    MessageQueueFull = 0x00000014,
    InvalidServiceType = 0x00000015,
    /// <summary>
    /// The values jump from 0x15 to 0x33. Codes 0x16 to 0x32 have no member.
    /// </summary>
    InvalidNumberOfDestinations = 0x00000033,
    InvalidDistributionListName = 0x00000034,
    InvalidDestinationFlag = 0x00000040,
    InvalidSubmitWithReplaceRequest = 0x00000042,
    InvalidEsmClass = 0x00000043,
    CannotSubmitToDistributionList = 0x00000044,
    SubmitShortMessageFailed = 0x00000045,
    InvalidSourceAddressTon = 0x00000048,
    InvalidSourceAddressNpi = 0x00000049,
    InvalidDestinationAddressTon = 0x00000050,
    InvalidDestinationAddressNpi = 0x00000051,
    InvalidSystemType = 0x00000053,
    InvalidReplaceIfPresentFlag = 0x00000054,
    InvalidNumberOfMessages = 0x00000055,
    Throttled = 0x00000058,
    InvalidScheduledDeliveryTime = 0x00000061,
    InvalidMessageValidityPeriod = 0x00000062,
    InvalidPredefinedMessageId = 0x00000063,
    ReceiverTemporaryError = 0x00000064,
    ReceiverPermanentError = 0x00000065,
    ReceiverRejectedMessage = 0x00000066,
    QueryShortMessageFailed = 0x00000067,
    /// <summary>
    /// The optional-parameter statuses form a contiguous run from 0xC0 to 0xC4.
    /// </summary>
    InvalidOptionalParameter = 0x000000C0,
    OptionalParameterNotAllowed = 0x000000C1,
    InvalidParameterLength = 0x000000C2,
    MissingOptionalParameter = 0x000000C3,
    InvalidOptionalParameterValue = 0x000000C4,
    /// <summary>
    /// DeliveryFailure (0xFE) and Unknown (0xFF) are the two highest members; no member lies
    /// between 0xC4 and 0xFE.
    /// </summary>
    DeliveryFailure = 0x000000FE,
    Unknown = 0x000000FF,
}
