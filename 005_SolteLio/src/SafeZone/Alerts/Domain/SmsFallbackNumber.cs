/*
 * Maps country codes to an SMS fallback number. Lookup is case-insensitive, and each country's
 * two- and three-letter codes share one number. Unknown codes, or no current country, yield
 * Default.
 */
using System.Collections.Generic;
using SolteLio.Geography;

namespace SolteLio.SafeZone.Alerts.Domain
{
    public static class SmsFallbackNumber
    {
        static readonly Dictionary<string, string> Countries = new Dictionary<string, string>(System.StringComparer.OrdinalIgnoreCase)
        {
            // AUSTRALIA
            {"AUS", "+61491570006"},
            {"AU", "+61491570006"},

            // UNITED KINGDOM
            {"GBR", "+447700900077"},
            {"GB", "+447700900077"},

            // SWITZERLAND
            {"CHE", "+41990000001"},
            {"CH", "+41990000001"},

            // USA
            {"USA", "+12025550143"},
            {"US", "+12025550143"}

        };

        public static readonly string Default = "+447700900077";

        /// <summary>
        /// Uses the IsoCode of the current CountryInfo when there is one, and Default when
        /// CountryInfo.Current is null.
        /// </summary>
        public static string Current => CountryInfo.Current is CountryInfo country ? Get(country.IsoCode) : Default;

        /// <summary>
        /// A null countryCode makes Dictionary.TryGetValue throw ArgumentNullException rather than
        /// return Default.
        /// </summary>
        public static string Get(string countryCode) => Countries.TryGetValue(countryCode, out var number) ? number : Default;
    }
}
