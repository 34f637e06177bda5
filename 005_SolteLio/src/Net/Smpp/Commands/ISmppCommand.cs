namespace SolteLio.Net.Smpp.Commands;

/// <remarks>
/// See https://smpp.org/SMPP_v3_4_Issue1_2.pdf Section 4.
/// </remarks>
public interface ISmppCommand
{
    SmppCommandId Id { get; }

    /// <summary>
    /// Builds the packet with Id as its command id.
    /// </summary>
    SmppPacket ToPacket();
}
