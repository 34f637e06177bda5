/*
 * NTP association modes numbered implicitly from 0 to 6; for example, Client is 3 and Server is 4.
 */
namespace SolteLio.Net.Ntp;

/// <remarks>
/// See https://tools.ietf.org/html/rfc5905#section-7.3.
/// </remarks>
public enum NtpMode
{
    None,
    SymmetricActive,
    SymmetricPassive,
    Client,
    Server,
    Broadcast,
    ControlMessage,
}
