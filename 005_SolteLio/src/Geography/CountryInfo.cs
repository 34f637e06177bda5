using SolteLio.Globalization.UnicodeOrg;
using SolteLio.Globalization.UnicodeOrg.Main;
using SolteLio.Telephony;
using System.Globalization;
using System.Linq;

namespace SolteLio.Geography;

/// <summary>
///     Represents the ISO information of a country.
/// </summary>
public sealed class CountryInfo
{
    #region Properties

    /// <summary>
    ///     Gets or sets the optional <see cref="ICountryInfoCache" /> instance.
    /// </summary>
    public static ICountryInfoCache? Cache { get; set; }

    /// <summary>
    ///     Gets the cached country information, if any.
    /// </summary>
    public static CountryInfo? Cached => Cache?.Get();

    /// <summary>
    ///     Gets the <see cref="CountryInfo" /> for the current device location.
    /// </summary>
    public static CountryInfo? Current => CurrentLocation ?? CurrentCarrier ?? Cached;

    /// <summary>
    ///     Gets a <see cref="CountryInfo" /> instance for the current phone carrier registered location, or <see langword="null" />
    ///     if it cannot be determined.
    /// </summary>
    public static CountryInfo? CurrentCarrier => CarrierInfo.Current is { } carrier ? new CountryInfo(carrier.IsoCountryCode) : null;

    /// <summary>
    ///     Gets or sets the <see cref="Func{TResult}" /> that is used to determine <see cref="CountryInfo" /> for the current
    ///     device location.
    /// </summary>
    [NotNull]
    public static Func<CountryInfo?> CurrentLocationFunction { get; set; } = () => null;

    /// <summary>
    ///     Gets a <see cref="CountryInfo" /> instance for the device location, or default if it is not set.
    /// </summary>
    public static CountryInfo? CurrentLocation => CurrentLocationFunction();

    #endregion

    #region Constructors

    /// <summary>
    ///     Initializes a new instance of the <see cref="CountryInfo" /> class.
    /// </summary>
    /// <param name="isoCode">The <see cref="IsoCode">ISO code</see> for the country.</param>
    public CountryInfo([NotEmpty] String isoCode) => IsoCode = isoCode;

    #endregion

    #region Methods

    /// <summary>
    /// Returns null when the locale cannot be loaded or has no territory entry for the code; every
    /// step in the chain is null-conditional, so a missing level never throws.
    /// </summary>
    private static String? GetDisplayName(String locale, String isoCode)
    {
        // A territory code can appear more than once in a locale, once per alternative form, so
        // every match is collected before one is chosen.
        var territories = UnicodeOrgMetadataLoader.LoadLocale(locale)?.LocaleDisplayNames?.Territories?.Territory?.Where(x => x.Type == isoCode).ToArray();
        // Prefers the entry with no Alt marker, which is the default form; if every match carries
        // an Alt, the first one is used instead.
        var territory = territories?.FirstOrDefault(x => x.Alt == null) ?? territories?.FirstOrDefault();
        // Null when no territory matched, which lets DisplayName fall back to the English name.
        return territory?.Text;
    }
#endregion

    #region Properties

    /// <summary>
    ///     Gets the numeric country calling code for the country.
    /// </summary>
    public String CallingCode => PhoneNumber.GetCountryCodeForRegionCode(IsoCode);

    /// <summary>
    ///     Gets the localized name for this <see cref="CountryInfo" />.
    /// </summary>
    public String DisplayName => GetDisplayName(CultureInfo.CurrentUICulture.TwoLetterISOLanguageName, IsoCode) ?? EnglishName;

    /// <summary>
    ///     Gets the English name for this <see cref="CountryInfo" />.
    /// </summary>
    public String EnglishName => GetDisplayName("en", IsoCode);

    /// <summary>
    ///     Gets the ISO code of the country.
    /// </summary>
    public String IsoCode { get; }
#endregion
}
