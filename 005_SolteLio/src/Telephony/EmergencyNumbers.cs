using System;
using System.Collections.Generic;
using SolteLio.Geography;

namespace SolteLio.Telephony;

/// <summary>
///     The police and medical emergency numbers of a country. <see cref="Current" /> follows the
///     country the device is in (location, then carrier, then the cached country); where it is
///     unknown or not listed, 112, which every GSM network routes to its emergency service, is used.
/// </summary>
public sealed class EmergencyNumbers
{
    #region Fields

    private static readonly EmergencyNumbers Default = new("112", "112");

    /// <summary>
    ///     Countries whose numbers differ from 112, by ISO code. Platforms report the code in either
    ///     case (Android's carrier codes are lower case), so the lookup ignores case.
    /// </summary>
    private static readonly Dictionary<String, EmergencyNumbers> ByCountry = new(StringComparer.OrdinalIgnoreCase)
    {
        ["US"] = new("911", "911"), ["CA"] = new("911", "911"), ["MX"] = new("911", "911"), ["PH"] = new("911", "911"),
        ["AU"] = new("000", "000"), ["NZ"] = new("111", "111"), ["GB"] = new("999", "999"), ["HK"] = new("999", "999"),
        ["MY"] = new("999", "999"), ["SG"] = new("999", "995"), ["ZA"] = new("10111", "10177"), ["BR"] = new("190", "192"),
        ["AR"] = new("911", "107"), ["FR"] = new("17", "15"), ["DE"] = new("110", "112"), ["AT"] = new("133", "144"),
        ["CH"] = new("117", "144"), ["IT"] = new("112", "118"), ["JP"] = new("110", "119"), ["KR"] = new("112", "119"),
        ["CN"] = new("110", "120"), ["TW"] = new("110", "119"), ["IN"] = new("112", "108"), ["AE"] = new("999", "998"),
    };

    #endregion

    #region Properties

    public static EmergencyNumbers Current => For(CountryInfo.Current?.IsoCode);

    public String Medical { get; }

    public String Police { get; }

    #endregion

    #region Constructors

    private EmergencyNumbers(String police, String medical)
    {
        Police = police;
        Medical = medical;
    }

    #endregion

    #region Methods

    public static EmergencyNumbers For(String? isoCountryCode) =>
        isoCountryCode != null && ByCountry.TryGetValue(isoCountryCode, out var numbers) ? numbers : Default;

    #endregion
}
