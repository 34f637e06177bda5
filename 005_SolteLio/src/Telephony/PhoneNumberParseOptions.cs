/*
 * Options for phone number parsing; None is the zero default.
 */
namespace SolteLio.Telephony
{
#pragma warning disable CS1591
    public enum PhoneNumberParseOptions
    {
        None = 0,
        DisallowTransforms = 1,
    }
}
