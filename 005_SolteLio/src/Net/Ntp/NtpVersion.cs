namespace SolteLio.Net.Ntp;

/// <remarks>
/// See https://tools.ietf.org/html/rfc5905#section-7.3.
/// </remarks>
public enum NtpVersion
{
    /// <summary>
    /// V4 is 4, matching the three-bit version field read as a number.
    /// </summary>
    V0,
    V1,
    V2,
    V3,
    V4
}
