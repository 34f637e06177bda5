/*
 * Leap warnings from None at 0 to Unknown at 3, which fits the two-bit leap field.
 */
namespace SolteLio.Net.Ntp;

/// <remarks>
/// See https://tools.ietf.org/html/rfc5905#section-7.3.
/// </remarks>
public enum NtpLeapIndicator
{
    None,
    LastMinuteOfDayHas61Seconds,
    LastMinuteOfDayHas59Seconds,
    Unknown,
}
