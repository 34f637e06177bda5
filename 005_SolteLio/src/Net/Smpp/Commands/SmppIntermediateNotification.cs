namespace SolteLio.Net.Smpp.Commands;

/// <remarks>
/// See https://smpp.org/SMPP_v3_4_Issue1_2.pdf 4.7.20.
/// </remarks>
public enum SmppIntermediateNotification
{
    /// <summary>
    /// Requested, 0x10, sets bit 4 of registered_delivery.
    /// </summary>
    None = 0x00,
    Requested = 0x10,
}
