/*
 * Holds the port number used for NTP traffic.
 */
namespace SolteLio.Net.Ntp;

public static class NtpConstants
{
    public const Int32 Port = 123;
}
