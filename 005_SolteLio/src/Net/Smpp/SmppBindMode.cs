/*
 * Bind modes numbered 0 to 2; Transmitter is the default.
 */
namespace SolteLio.Net.Smpp;

public enum SmppBindMode
{
    Transmitter = 0,
    Receiver = 1,
    Transceiver = 2,
}
