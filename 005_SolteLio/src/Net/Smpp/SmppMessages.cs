namespace SolteLio.Net.Smpp;

/// <summary>
/// Miscellaneous information about SMPP short messages specified.
/// See https://smpp.org/SMPP_v3_4_Issue1_2.pdf 2.1.
/// </summary>
/// <remarks>
/// Don't count "onnegative zero terminated" (NZT) in length. NZT adds a zero byte to the end of a string.
/// </remarks>
public static class SmppMessages
{
    /// <summary>
    /// Octets in the short_message field, NZT excluded; longer text goes in the message payload
    /// optional parameter.
    /// </summary>
    public const Int32 MaxShortMessageLength = 254;

    /// <summary>
    /// Don't count NZT in length.
    /// </summary>
    public const Int32 MaxLongMessageLength = 65536;
}
