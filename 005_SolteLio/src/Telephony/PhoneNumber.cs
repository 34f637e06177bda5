/*
 * Parses free-form phone number text against per-territory metadata and exposes the result as an
 * immutable value with national, international and normalized renderings. TryParse normalizes the
 * digits, strips an international dialing prefix and country code, and builds a list of candidate
 * territories for that country code with the main territory first. It then asks
 * ExtractNationalNumber to strip each candidate's national prefix: the first candidate with a
 * known number type wins, and otherwise the first candidate that produced a national number is
 * used. The static Territories and CountryToRegionCodes maps are rebuilt by SetMetadata and read
 * by parsing, lookup and formatting, and RegexCache holds compiled patterns for both steps. Each
 * instance computes Type, International and National lazily and caches them, and equality, hashing
 * and ordering all go through Normalized.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Xml.Linq;
using SolteLio.Collections.Generic;
using SolteLio.Linq;
using SolteLio.Telephony.LibPhoneNumber;
using SolteLio.Text;

namespace SolteLio.Telephony
{
    [SensitiveInformation(InformationSensitivity.PersonallyIdentifiable)]
    [TypeConverter(typeof(PhoneNumberTypeConverter))]
    public sealed class PhoneNumber : IEquatableEx<PhoneNumber>, IEquatable<PhoneNumber>, IComparableEx<PhoneNumber>, IComparable<PhoneNumber>, IFormattable
    {
        /// <summary>
        /// Position in this string equals digit value, so Normalize can map any Unicode decimal
        /// digit to ASCII by indexing with its numeric value.
        /// </summary>
        private const string DecimalDigits = "0123456789";
        /// <summary>
        /// Unicode decimal-digit class used inside BasicRegexPattern, so non-ASCII digits pass the
        /// shape check and are converted later by Normalize.
        /// </summary>
        private const string Digits = @"\p{Nd}";
        /// <summary>
        /// Marker that a metadata international format entry is unavailable; ToString then falls
        /// back to national formatting.
        /// </summary>
        private const string InternationalFormatNotAvailable = "NA";
        /// <summary>
        /// Upper bound for the prefix lengths tried by ExtractCountryCode.
        /// </summary>
        private const int MaxCountryCodeLength = 3;
        private const int MaxE164NumberLength = 15;
        private const int MaxInternationalDialingPrefixLength = 4;
        /// <summary>
        /// Limit on the digit count after Normalize has dropped punctuation; the raw input is held
        /// to MaxParseLength instead.
        /// </summary>
        private const int MaxLength = 21;
        private const int MaxNationalDialingPrefixLength = 2;
        /// <summary>
        /// Limit on the raw input length, punctuation included, checked before any regex runs.
        /// </summary>
        private const int MaxParseLength = 42;
        /// <summary>
        /// Four characters is the least the BasicRegex can accept, since it requires at least four
        /// digits.
        /// </summary>
        private const int MinLength = 4;
        /// <summary>
        /// The first character is the ASCII plus, which Normalize substitutes for both and
        /// ExtractInternationalPrefix returns as the prefix.
        /// </summary>
        private const string PlusCharacters = "+＋";
        /// <summary>
        /// Separators allowed between digits by BasicRegex; Normalize drops all of them, including
        /// the letter x.
        /// </summary>
        private const string PunctuationCharacters = "-x‐-―−ー－-／ \u00A0\u00AD\u200B\u2060\u3000()（）［］.\\[\\]/~⁓∼～";
        /// <summary>
        /// Region code of the non-geographic entity, left out of MainRegionCodes.
        /// </summary>
        private const string RegionCodeForNonGeoEntity = "001";
        private const char StarCharacter = '*';

        /// <summary>
        /// Maps a country code to the region ids that share it, in metadata order; that order
        /// decides which region wins in GetMainRegionCodeForCountryCode and in TryParse's candidate
        /// list.
        /// </summary>
        private static readonly Dictionary<string, List<string>> CountryToRegionCodes = new Dictionary<string, List<string>>();

        /// <summary>
        /// Static field initializers run in textual order before the static constructor, so this
        /// regex exists before any metadata is loaded.
        /// </summary>
        public static readonly Regex BasicRegex = new Regex(BasicRegexPattern);
        /// <summary>
        /// Anchored at the start, so a plus is accepted only as the first character.
        /// </summary>
        private static readonly Regex PlusCharactersRegex = new Regex($"^[{PlusCharacters}]");
        /// <summary>
        /// Keyed by the source pattern string and shared by GetNumberPatternRegex and
        /// GetPrefixPatternRegex, so each distinct pattern is compiled once.
        /// </summary>
        private static readonly ConcurrentDictionary<string, Regex> RegexCache = new ConcurrentDictionary<string, Regex>();
        /// <summary>
        /// Region lookups ignore case, so "gb" and "GB" find the same territory.
        /// </summary>
        private static readonly Dictionary<string, Territory> Territories = new Dictionary<string, Territory>(StringComparer.OrdinalIgnoreCase);

        static PhoneNumber()
        {
            // Runs once, before the first use of any static member, so parsing always sees loaded
            // Territories and CountryToRegionCodes.
            SetMetadata(PhoneNumberMetadataLoader.Load());
        }

        public static bool operator ==(PhoneNumber left, PhoneNumber right) => Equatable.Equals(left, right);

        /// <summary>
        /// A null node converts to null; otherwise Parse runs, which throws FormatException for
        /// text that does not parse.
        /// </summary>
        public static explicit operator PhoneNumber(XElement value) =>
            value != null ? Parse((string)value) : null;

        public static explicit operator PhoneNumber(XAttribute value) =>
            value != null ? Parse((string)value) : null;

        /// <summary>
        /// With no format given, ToString returns Normalized.
        /// </summary>
        public static explicit operator string(PhoneNumber value) =>
            value is null ? null : value.ToString();

        public static explicit operator PhoneNumber(string value) =>
            value != null ? Parse(value) : null;

        public static bool operator >(PhoneNumber left, PhoneNumber right) => Comparable.GreaterThan(left, right);

        public static bool operator >=(PhoneNumber left, PhoneNumber right) => !(left < right);

        public static bool operator !=(PhoneNumber left, PhoneNumber right) => !(left == right);

        public static bool operator <(PhoneNumber left, PhoneNumber right) => Comparable.LessThan(left, right);

        public static bool operator <=(PhoneNumber left, PhoneNumber right) => !(left > right);

        /// <summary>
        /// The doubled braces in the interpolated string produce the quantifier {4,}: an optional
        /// leading plus, then four or more digits, each of which may be preceded by separators or
        /// stars. "+1 (555) 010-9999" passes, while "12a4" fails because a letter other than x
        /// cannot appear.
        /// </summary>
        public static string BasicRegexPattern => $@"^[{PlusCharacters}]?(?:[{PunctuationCharacters}{StarCharacter}]*{Digits}){{4,}}$"; 

        public static IEnumerable<string> CountryCodes => CountryToRegionCodes.Keys;

        public static IEnumerable<string> MainRegionCodes
        {
            get
            {
                // Territories are grouped by country code, so exactly one region at most is
                // yielded per country code.
                foreach (var group in Territories.Values.GroupBy(x => x.CountryCode))
                {
                    string regionCode;
                    // A country code with a single territory yields that territory even when it is
                    // not flagged as main.
                    if (group.IsCountEqualTo(1))
                    {
                        regionCode = group.First().Id;
                    }
                    else
                    {
                        // With several territories, only the one flagged main is used; if none is
                        // flagged, FirstOrDefault gives null and the group is skipped.
                        regionCode = group
                            .Where(x => x.MainCountryForCode == TerritoryMainCountryForCode.True)
                            .Select(x => x.Id)
                            .FirstOrDefault();
                    }
                    // The non-geographic entity "001" is never yielded, even when it is the only
                    // territory for its code.
                    if (!string.IsNullOrEmpty(regionCode) && regionCode != RegionCodeForNonGeoEntity)
                    {
                        // Lazy iterator: the grouping is redone on each enumeration and reflects
                        // the metadata at that moment.
                        yield return regionCode;
                    }
                }
            }
        }

        private static PhoneNumberMetadata Metadata { get; set; }

        public static IEnumerable<string> RegionCodes => Territories.Keys.Except(RegionCodeForNonGeoEntity);

        /// <summary>
        /// Removes the country code from the front of the builder in place and returns it, or
        /// returns null and leaves the builder untouched.
        /// </summary>
        private static string ExtractCountryCode(StringBuilder normalizedNumber, Territory defaultTerritory)
        {
            var result = ExtractCountryCode(normalizedNumber);
            if (result != null)
                return result;
            // If no extracted country code, use the country code of the default region:
            if (defaultTerritory?.CountryCode != null && normalizedNumber.StartsWith(defaultTerritory.CountryCode, StringComparison.Ordinal))
            {
                // The rest of the number after the default territory's country code, for example
                // "2079460000" when the code is "44" and the number is "442079460000".
                var potentialNationalNumber = normalizedNumber.After(defaultTerritory.CountryCode, StringComparison.Ordinal);
                var pattern = GetNumberPatternRegex(defaultTerritory.GeneralDesc.NationalNumberPattern);
                // If it's not a possible number, just return the original number as no stripping or national number extraction is required.
                if (!pattern.IsMatch(normalizedNumber.ToString()) && pattern.IsMatch(potentialNationalNumber))
                {
                    normalizedNumber.Remove(0, defaultTerritory.CountryCode.Length);
                    return defaultTerritory.CountryCode;
                }
            }
            return null;
        }

        /// <summary>
        /// A leading '0' or an empty buffer can never start a country code here, so both return
        /// null at once.
        /// </summary>
        private static string ExtractCountryCode(StringBuilder normalizedNumber)
        {
            if (normalizedNumber.Length == 0 || normalizedNumber[0] == '0')
            {
                return null;
            }

            // The country code can be up to three characters long but may be shorter
            for (var i = 1; i <= MaxCountryCodeLength && i <= normalizedNumber.Length; ++i)
            {
                var countryCode = normalizedNumber.ToString(0, i);
                if (CountryToRegionCodes.ContainsKey(countryCode))
                {
                    // Only the matched digits are removed, so on success the builder holds just
                    // the national part.
                    normalizedNumber.Remove(0, countryCode.Length);
                    return countryCode;
                }
            }

            return null;
        }

        /// <summary>
        /// Expects an already normalized builder, so any plus sign is already ASCII. On success the
        /// prefix is cut out of the builder; on null the builder is unchanged.
        /// </summary>
        private static string ExtractInternationalPrefix(StringBuilder normalizedNumber, Territory defaultTerritory)
        {
            var numberString = normalizedNumber.ToString();

            // Attempt to identify a '+' plus-character as an international code prefix:
            var plusCharactersMatch = PlusCharactersRegex.Match(numberString);
            if (plusCharactersMatch.Success)
            {
                normalizedNumber.Remove(plusCharactersMatch.Index, plusCharactersMatch.Length);
                // Returns the ASCII plus whichever plus character was typed.
                return PlusCharacters.Substring(0, 1);
            }

            // Attempt to identify an international prefix defined by the territory:
            if (!string.IsNullOrEmpty(defaultTerritory?.InternationalPrefix))
            {
                // The territory's prefix is a regex; GetPrefixPatternRegex anchors it at the
                // start, so only a leading match counts.
                var internationalPattern = GetPrefixPatternRegex(defaultTerritory.InternationalPrefix);
                var internationalPatternMatch = internationalPattern.Match(numberString);
                if (internationalPatternMatch.Success)
                {
                    // Found the International dialing prefix
                    // If what remains is a number beginning with '0' then the prefix was not valid (this check is due to historical reasons) and
                    // we return null
                    var remainder = numberString.Remove(internationalPatternMatch.Index, internationalPatternMatch.Length);
                    // Returns the first digit or plus of the remainder, or the null character when
                    // nothing is left.
                    char nextDigit = GetFirstNormalizedCharacter(remainder);
                    // The builder is not modified on this path, so the digits stay available for
                    // national parsing.
                    if (nextDigit == '0')
                        return null;

                    // The prefix is returned as it was typed in digits, which becomes
                    // InternationalPrefix on the resulting PhoneNumber.
                    var result = numberString.Substring(internationalPatternMatch.Index, internationalPatternMatch.Length);
                    normalizedNumber.Remove(internationalPatternMatch.Index, internationalPatternMatch.Length);
                    return result;
                }
            }

            return null;
        }

        /// <summary>
        /// Returns the national significant number for one territory, or null when no form of the
        /// digits fits its general pattern. A match by the plain general pattern alone leaves the
        /// builder as it was, while a prefix-based success clears it.
        /// </summary>
        private static string ExtractNationalNumber(StringBuilder normalizedNumber, Territory territory)
        {
            // A string snapshot is taken because later steps build new strings from it instead of
            // editing the builder.
            var number = normalizedNumber.ToString();
            var nationalPrefixForParsing = territory.NationalPrefixForParsing;
            var numberPattern = GetNumberPatternRegex(territory.GeneralDesc.NationalNumberPattern);

            // If no digits were found after internationalPrefix attempt to see if a national prefix exists:
            if (normalizedNumber.Length == 0 || string.IsNullOrEmpty(nationalPrefixForParsing))
            {
                // No digits found: attempt to identify a national prefix defined by the country:
                if (string.IsNullOrEmpty(territory.NationalPrefix) || !normalizedNumber.StartsWith(territory.NationalPrefix, StringComparison.Ordinal))
                {
                    // Without a prefix to strip, the digits must fit the general pattern as they
                    // are.
                    if (numberPattern.IsMatch(number))
                        return number;
                    return null;
                }

                // With no parsing rule, the plain national prefix is used as the prefix pattern,
                // for example "0" turning "0201234567" into a candidate "201234567".
                nationalPrefixForParsing = territory.NationalPrefix;
            }

            // Anchored only at the start, so match.Length is the count of prefix digits to remove.
            var pattern = GetPrefixPatternRegex(nationalPrefixForParsing);
            var match = pattern.Match(number);
            if (match.Success)
            {
                var transformRule = territory.NationalPrefixTransformRule;

                // If NationalPrefixTransformRule is specified within Territory we return
                // national number captured within result. This will happen for BR for example
                if (string.IsNullOrEmpty(transformRule) || match.Groups.Count <= 1 || !match.Groups[match.Groups.Count - 1].Success)
                {
                    // Return the national number without NationalPrefixForParsing or NationalPrefix characters at the beginning
                    var stripped = number.Remove(match.Index, match.Length);
                    // Falling back to the unstripped digits covers numbers whose own leading
                    // digits look like the prefix but belong to the national number.
                    if (!numberPattern.IsMatch(stripped))
                        stripped = number;
                    if (!numberPattern.IsMatch(stripped))
                        return null;
                    // Clearing the buffer on success empties only the copy passed in by
                    // TryParse's loop, so later territories still see the full number.
                    normalizedNumber.Clear();
                    return stripped;
                }
                else
                {
                    // Result captured after NationalPrefixForparsing digits match
                    var transformed = pattern.Replace(number, transformRule);
                    if (!numberPattern.IsMatch(transformed))
                        return null;
                    normalizedNumber.Clear();
                    return transformed;
                }
            }

            // The prefix pattern did not match, so the number is accepted only if it fits the
            // general pattern unchanged.
            if (!numberPattern.IsMatch(number))
                return null;
            normalizedNumber.Clear();
            return number;
        }

        public static string GetCountryCodeForRegionCode([NotEmpty] string regionCode)
        {
            // An unknown region leaves territory null, so the method returns null instead of
            // throwing.
            Territories.TryGetValue(regionCode, out var territory);
            return territory?.CountryCode;
        }

        /// <summary>
        /// Skips characters that Normalize maps to the null character and returns the first digit
        /// or plus, or the null character when there is none.
        /// </summary>
        private static char GetFirstNormalizedCharacter(string number)
        {
            foreach (var ch in number)
            {
                char normalized = Normalize(ch);

                if (normalized != default)
                {
                    return normalized;
                }
            }

            return default;
        }

        /// <summary>
        /// Formats with the invariant culture, so 44 becomes "44" whatever the current culture is.
        /// </summary>
        public static string GetMainRegionCodeForCountryCode(int countryCode) =>
            GetMainRegionCodeForCountryCode(countryCode.ToStringInvariant());

        public static string GetMainRegionCodeForCountryCode([NotEmpty] string countryCode)
        {
            if (CountryToRegionCodes.TryGetValue(countryCode, out var regions))
            {
                // A single region is returned even when it is not flagged as main.
                if (regions.IsCountEqualTo(1))
                {
                    return regions.First();
                }
                else
                {
                    // Among several regions the first, in metadata order, flagged as main is
                    // returned; null if none is flagged or the code is unknown.
                    foreach (var regionCode in regions)
                    {
                        if (Territories.TryGetValue(regionCode, out var territory))
                        {
                            if (territory.MainCountryForCode == TerritoryMainCountryForCode.True)
                            {
                                return territory.Id;
                            }
                        }
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Builds a regex that must match the whole string. Each top-level alternative gets its own
        /// anchors, so "12|34" becomes "^12$|^34$", whereas a plain "^12|34$" would accept "12x".
        /// Alternatives inside parentheses are kept as they are, tracked by groupLevel.
        /// </summary>
        private static Regex GetNumberPatternRegex(string pattern) =>
            RegexCache.GetOrAdd(pattern, x =>
            {
                var builder = new StringBuilder();
                builder.Append('^');
                var groupLevel = 0;
                foreach (var c in pattern)
                {
                    if (c == '|')
                    {
                        if (groupLevel == 0) // alternative applies to whole expression i.e. (^$|ABC)
                            builder.Append("$|^");
                        else
                            builder.Append('|');
                    }
                    else if (c == '(')
                    {
                        groupLevel++;
                        builder.Append('(');
                    }
                    else if (c == ')')
                    {
                        groupLevel--;
                        builder.Append(')');
                    }
                    else
                    {
                        builder.Append(c);
                    }
                }
                builder.Append('$');
                return new Regex(builder.ToString());
            });

        /// <summary>
        /// Same rewriting as GetNumberPatternRegex but without the trailing '$': "1|2" becomes
        /// "^1|^2", so the pattern matches a prefix and the caller strips match.Length characters.
        /// </summary>
        private static Regex GetPrefixPatternRegex(string pattern) =>
            RegexCache.GetOrAdd(pattern, x =>
            {
                var builder = new StringBuilder();
                builder.Append('^');
                var groupLevel = 0;
                foreach (var c in pattern)
                {
                    if (c == '|')
                    {
                        if (groupLevel == 0) // alternative applies to whole expression i.e. (^|ABC|DEF)
                            builder.Append("|^");
                        else
                            builder.Append('|');
                    }
                    else if (c == '(')
                    {
                        groupLevel++;
                        builder.Append('(');
                    }
                    else if (c == ')')
                    {
                        groupLevel--;
                        builder.Append(')');
                    }
                    else
                    {
                        builder.Append(c);
                    }
                }
                return new Regex(builder.ToString());
            });

        /// <summary>
        /// A missing pattern means the territory does not define that type, so it counts as no
        /// match and GetNumberType moves on to the next type.
        /// </summary>
        private static bool IsNumberMatching(string nationalNumber, string nationalNumberPattern)
        {
            if (string.IsNullOrEmpty(nationalNumberPattern))
                return false;
            var pattern = GetNumberPatternRegex(nationalNumberPattern);
            return pattern.IsMatch(nationalNumber);
        }

        /// <summary>
        /// The parsed value is discarded, so validity means exactly what TryParse accepts.
        /// </summary>
        public static bool IsValid(string input) => TryParse(input, out PhoneNumber phoneNumber);
        public static bool IsValid(string input, string defaultCountryCode) => TryParse(input, defaultCountryCode, out PhoneNumber phoneNumber);

        public static void LoadMetadata()
        {
        }

        /// <summary>
        /// Edits the buffer in place: characters that map to the null character are removed without
        /// moving the index, and the rest are overwritten with their ASCII form. For example "+44
        /// (20) 7946-0000" becomes "+442079460000".
        /// </summary>
        private static void Normalize(StringBuilder number)
        {
            int i = 0;
            while (i < number.Length)
            {
                char c = Normalize(number[i]);

                if (c == default)
                {
                    number.Remove(i, 1);
                    continue;
                }

                number[i++] = c;
            }
        }

        private static char Normalize(char c)
        {
            // The full-width plus is folded to ASCII here, so later steps only need to look for
            // '+'.
            if (PlusCharacters.ContainsOrdinal(c))
            {
                return '+';
            }

            if (DecimalDigits.ContainsOrdinal(c))
            {
                return c;
            }

            // Digits from other scripts are converted by numeric value; for example ARABIC-INDIC
            // DIGIT THREE maps to '3'.
            if (char.GetUnicodeCategory(c) == UnicodeCategory.DecimalDigitNumber)
            {
                return DecimalDigits[(int)char.GetNumericValue(c)];
            }

            // Everything else, including separators and the star, maps to the null character,
            // which callers treat as "drop".
            return default;
        }

        /// <summary>
        /// Throws FormatException with no message whenever TryParse returns false.
        /// </summary>
        public static PhoneNumber Parse([NotEmpty] string input)
        {
            if (!TryParse(input, out PhoneNumber value))
            {
                throw new FormatException();
            }

            return value;
        }

        public static PhoneNumber Parse([NotEmpty] string input, string defaultRegionOrCountryCode)
        {
            if (!TryParse(input, defaultRegionOrCountryCode, out PhoneNumber value))
            {
                throw new FormatException();
            }

            return value;
        }

        /// <summary>
        /// Replaces all lookup state. Territories keep the first entry for a duplicate id, and each
        /// territory's region id is appended to its country code's list in metadata order.
        /// </summary>
        internal static void SetMetadata([NotNull] PhoneNumberMetadata metadata)
        {
            Metadata = metadata;
            Territories.Clear();
            CountryToRegionCodes.Clear();
            foreach (var territory in Metadata.Territories)
            {
                var regionCode = territory.Id;
                var countryCode = territory.CountryCode;
                Territories.TryAdd(territory.Id, territory);
                CountryToRegionCodes.AddOrUpdate(countryCode, _ => new List<string> { regionCode }, (_, x) =>
                {
                    x.Add(regionCode);
                    return x;
                });
            }
        }

        /// <summary>
        /// Returns false, never throws, for invalid input: any exception inside the try block is
        /// caught and turned into false. The default may be a region code or a numeric country
        /// code.
        /// </summary>
        public static bool TryParse(string input, string defaultRegionOrCountryCode, out PhoneNumber value)
        {
            value = null;
            if (input == null)
            {
                return false;
            }

            // Raw length is checked before the regex, so input longer than 42 characters is never
            // matched.
            if (input.Length > MaxParseLength)
            {
                return false;
            }

            if (input.Length < MinLength) // too short an input to have enough digits for a number
            {
                return false;
            }

            try
            {
                if (!BasicRegex.IsMatch(input))
                    return false;

                var regionCode = defaultRegionOrCountryCode;

                // A numeric default such as "44" is turned into the main region for that code,
                // which may be null if no region is flagged.
                if (int.TryParse(defaultRegionOrCountryCode, out _))
                {
                    regionCode = GetMainRegionCodeForCountryCode(defaultRegionOrCountryCode);
                }

                Territory defaultTerritory = null;

                if (regionCode != null)
                {
                    Territories.TryGetValue(regionCode, out defaultTerritory);
                }

                var normalizedNumber = new StringBuilder(input);
                Normalize(normalizedNumber);

                // Strip and extract IDD
                if (normalizedNumber.Length> MaxLength)
                    return false;

                var internationalPrefix = ExtractInternationalPrefix(normalizedNumber, defaultTerritory);
                // Without a dialing prefix the country cannot be found from the digits, so a
                // default territory is required.
                if (internationalPrefix == null && defaultTerritory == null)
                {
                    return false;
                }

                var countryCode = default(string);
                if (internationalPrefix != null)
                {
                    // The country code is taken from the digits only after a dialing prefix;
                    // otherwise the default territory's code is used below.
                    countryCode = ExtractCountryCode(normalizedNumber, defaultTerritory);
                }

                // If no extracted country code, use the country code of the default region
                countryCode = countryCode ?? defaultTerritory?.CountryCode;
                var territories = new List<Territory>();
                if (countryCode != null)
                {
                    // Iterating in reverse while inserting the main territory at the front and
                    // appending the rest yields the main one first and the others in reverse
                    // metadata order: regions [A, B(main), C] become [B, C, A].
                    foreach (var regionCode2 in CountryToRegionCodes[countryCode].ToArray().Reverse())
                    {
                        if (Territories.TryGetValue(regionCode2, out var territory))
                        {
                            if (territory.MainCountryForCode == TerritoryMainCountryForCode.True)
                            {
                                territories.Insert(0, territory);
                            }
                            else
                            {
                                territories.Add(territory);
                            }
                        }
                    }
                }
                else
                {
                    if (defaultTerritory != null)
                        territories.Add(defaultTerritory);
                }

                if (territories.IsEmpty())
                    return false;

                var potentialNumbers = new List<PhoneNumber>();
                foreach (var territory in territories)
                {
                    // These variables live outside the loop, so values set by an earlier candidate
                    // carry over to later ones. A number parsed without a plus still receives the
                    // territory's dialing prefix here, which makes SupportsInternational true.
                    countryCode = countryCode ?? territory.CountryCode;
                    internationalPrefix = internationalPrefix ?? territory.PreferredInternationalPrefix ?? territory.InternationalPrefix;

                    var nationalPrefix = territory.NationalPrefix;
                    var nationalPrefixOptional = territory.NationalPrefixOptionalWhenFormatting == TerritoryNationalPrefixOptionalWhenFormatting.True;

                    // Attempt to parse the first digits as the national number and attach a PhoneNumber to it.
                    var nationalWithoutPrefix = ExtractNationalNumber(new StringBuilder(normalizedNumber.ToString()), territory);
                    if (nationalWithoutPrefix != null)
                    {
                        // for fixed line numbers we need to disable IDD
                        if (!string.IsNullOrEmpty(territory.NoInternationalDialling?.NationalNumberPattern))
                        {
                            var noInternationalDialIDDPattern = GetNumberPatternRegex(territory.NoInternationalDialling.NationalNumberPattern);
                            if (noInternationalDialIDDPattern.IsMatch(nationalWithoutPrefix))
                            {
                                // Numbers that cannot be dialled from abroad lose their prefix and
                                // country code, so SupportsInternational becomes false and
                                // Normalized uses the national form.
                                internationalPrefix = null;
                                countryCode = null;
                            }
                        }

                        var phoneNumber = new PhoneNumber(input, internationalPrefix, countryCode, nationalPrefix, nationalPrefixOptional, nationalWithoutPrefix, territory);

                        // Reading Type runs the metadata classification; the first candidate with
                        // a known type ends the search.
                        if (phoneNumber.Type != PhoneNumberType.Unknown)
                        {
                            value = phoneNumber;
                            return true;
                        }

                        potentialNumbers.Add(phoneNumber);
                    }
                }

                if (potentialNumbers.Any())
                {
                    // No candidate had a known type, so the first candidate that produced a
                    // national number is returned.
                    value = potentialNumbers.First();
                    return true;
                }

                return false;
            }
            catch
            {
                return false;
            }
        }

        public static bool TryParse(string input, out PhoneNumber value) => TryParse(input, null, out value);

        /// <summary>
        /// When the number parses but is not international-capable or not mobile, this returns
        /// false while value is still set to the parsed number.
        /// </summary>
        public static bool TryParseInternationalMobile(string input, out PhoneNumber value) =>
            TryParse(input, out value) && value.SupportsInternational && value.IsMobile;

        public static bool TryParseInternationalMobile(string input, string defaultRegionOrCountryCode, out PhoneNumber value)
        {
            return TryParse(input, defaultRegionOrCountryCode, out value) && value.SupportsInternational && value.IsMobile;
        }

        /// <summary>
        /// The value -1 means "not yet computed"; concurrent first reads may each compute it, and
        /// the result depends only on immutable fields.
        /// </summary>
        private volatile PhoneNumberType _type = (PhoneNumberType)(-1);

        /// <summary>
        /// Only TryParse creates instances; every field is fixed here and never changes afterwards.
        /// </summary>
        private PhoneNumber(string original, string internationalPrefix, string countryCode, string nationalPrefix, bool nationalPrefixOptional, string nationalWithoutPrefix, Territory territory)
        {
            Original = original;
            InternationalPrefix = internationalPrefix;
            CountryCode = countryCode;
            NationalPrefix = nationalPrefix;
            NationalPrefixOptional = nationalPrefixOptional;
            NationalWithoutPrefix = nationalWithoutPrefix;
            Territory = territory;
        }

        public string CountryCode { get; }

        private volatile string _international;

        public string International
        {
            get
            {
                // Throws when the number has no dialing prefix or no country code, which includes
                // numbers in no-international-dialling ranges.
                if (!SupportsInternational)
                {
                    throw new InvalidOperationException("This number does not support international dialling.");
                }

                // Always written with '+', whatever prefix was typed: country code "44" and
                // national number "2079460000" give "+442079460000".
                return _international ??= $"+{CountryCode}{NationalWithoutPrefix}";
            }
        }

        public string InternationalPrefix { get; }

        public bool IsMobile
        {
            get
            {
                // FixedLineOrMobile counts as mobile, so ambiguous numbers pass
                // TryParseInternationalMobile.
                switch (Type)
                {
                    case PhoneNumberType.FixedLineOrMobile:
                    case PhoneNumberType.Mobile:
                        return true;
                    default:
                        return false;
                }
            }
        }

        private volatile string _national;

        /// <summary>
        /// The national prefix is left out for premium-rate, shared-cost and toll-free numbers and
        /// when the territory marks it as optional; otherwise prefix "0" and "2079460000" give
        /// "02079460000". A null prefix adds nothing.
        /// </summary>
        public string National => _national ??= $"{(NationalPrefixUnsupported || NationalPrefixOptional ? null : NationalPrefix) ?? string.Empty}{NationalWithoutPrefix}";

        private string NationalPrefix { get; }

        private bool NationalPrefixOptional { get; }

        private bool NationalPrefixUnsupported
        {
            get
            {
                switch (Type)
                {
                    case PhoneNumberType.PremiumRate:
                    case PhoneNumberType.SharedCost:
                    case PhoneNumberType.TollFree:
                        return true;
                    default:
                        return false;
                }
            }
        }

        public string NationalWithoutPrefix { get; }

        /// <summary>
        /// Equality, ordering, hashing and the default ToString all use this value, so two inputs
        /// that normalize alike are equal.
        /// </summary>
        public string Normalized => SupportsInternational ? International : National;

        public string Original { get; }

        public string RegionCode => Territory.Id;

        public bool SupportsInternational => InternationalPrefix != null && CountryCode != null;

        private Territory Territory { get; }
        
        /// <summary>
        /// Assigning inside the expression stores the computed type so later reads skip the regex
        /// work.
        /// </summary>
        public PhoneNumberType Type => _type != (PhoneNumberType)(-1) ? _type : _type = GetNumberType();

        public override bool Equals(object obj) => Equatable.Equals(this, obj);
        
        public override int GetHashCode() => Normalized.GetHashCodeOrdinal();

        /// <summary>
        /// The order of checks sets precedence: the general pattern must match first, and premium,
        /// toll-free, shared-cost, VoIP, personal, pager, UAN and voicemail ranges win over fixed
        /// line and mobile. A number matching both fixed-line and mobile patterns is
        /// FixedLineOrMobile.
        /// </summary>
        private PhoneNumberType GetNumberType()
        {
            if (!IsNumberMatching(NationalWithoutPrefix, Territory.GeneralDesc?.NationalNumberPattern))
                return PhoneNumberType.Unknown;

            if (IsNumberMatching(NationalWithoutPrefix, Territory.PremiumRate?.NationalNumberPattern))
                return PhoneNumberType.PremiumRate;

            if (IsNumberMatching(NationalWithoutPrefix, Territory.TollFree?.NationalNumberPattern))
                return PhoneNumberType.TollFree;

            if (IsNumberMatching(NationalWithoutPrefix, Territory.SharedCost?.NationalNumberPattern))
                return PhoneNumberType.SharedCost;

            if (IsNumberMatching(NationalWithoutPrefix, Territory.Voip?.NationalNumberPattern))
                return PhoneNumberType.Voip;

            if (IsNumberMatching(NationalWithoutPrefix, Territory.PersonalNumber?.NationalNumberPattern))
                return PhoneNumberType.PersonalNumber;

            if (IsNumberMatching(NationalWithoutPrefix, Territory.Pager?.NationalNumberPattern))
                return PhoneNumberType.Pager;

            if (IsNumberMatching(NationalWithoutPrefix, Territory.Uan?.NationalNumberPattern))
                return PhoneNumberType.Uan;

            if (IsNumberMatching(NationalWithoutPrefix, Territory.Voicemail?.NationalNumberPattern))
                return PhoneNumberType.Voicemail;

            if (IsNumberMatching(NationalWithoutPrefix, Territory.FixedLine?.NationalNumberPattern))
            {
                if (IsNumberMatching(NationalWithoutPrefix, Territory.Mobile?.NationalNumberPattern))
                    return PhoneNumberType.FixedLineOrMobile;
                return PhoneNumberType.FixedLine;
            }

            if (IsNumberMatching(NationalWithoutPrefix, Territory.Mobile?.NationalNumberPattern))
                return PhoneNumberType.Mobile;

            return PhoneNumberType.Unknown;
        }

        public override string ToString() => ToString(null, null);

        public int CompareTo(PhoneNumber other) => Comparable.CompareTo(this, other);

        /// <summary>
        /// Compares the normalized forms ordinally, ignoring case.
        /// </summary>
        public int CompareMembersTo([NotNull] PhoneNumber other)
        {
            return StringComparer.OrdinalIgnoreCase.Compare(Normalized, other.Normalized);
        }

        public bool Equals(PhoneNumber other) => Equatable.Equals(this, other);

        public bool EqualsMembers([NotNull] PhoneNumber other)
        {
            return CompareMembersTo(other) == 0;
        }

        /// <summary>
        /// "o", "i", "n" and "z" pick a stored or derived form, and null or any other code gives
        /// Normalized, so no culture is needed for them. Only "f" and "F" use formatting rules,
        /// taken from the region of the culture.
        /// </summary>
        public string ToString(string format, IFormatProvider formatProvider)
        {
            switch (format)
            {
                case "o":
                    return Original;
                case "i":
                    return International;
                case "n":
                    return National;
                case "z":
                    return Normalized;
                case "f":
                case "F":
                    break;
                default:
                    return Normalized;
            }

            var regionCode = new RegionInfo((formatProvider as CultureInfo ?? CultureInfo.CurrentCulture).Name).TwoLetterISORegionName;
            if (!Territories.TryGetValue(regionCode, out var territory))
            {
                throw new ArgumentException($"Unknown region code obtained from specified culture {regionCode}");
            }

            var isCurrentTerritory = territory.Id == Territory.Id;
            var preferInternationalFormat = format == "f";
            // "F" always asks for international output; "f" asks for it only when the culture's
            // region differs from the number's, so a number formatted in its own region comes out
            // national.
            var formatInternational = !preferInternationalFormat || !isCurrentTerritory;
            // The formats come from the culture's territory, not the number's territory.
            foreach (var availableFormat in territory.AvailableFormats)
            {
                if (availableFormat.LeadingDigitsSpecified)
                {
                    // Only the last leading-digits pattern is checked; a mismatch, or a number the
                    // format's pattern does not fit, moves on to the next format that declares leading digits.
                    var leadingDigitsPattern = GetPrefixPatternRegex(availableFormat.LeadingDigits.Last());
                    var numberPattern = GetNumberPatternRegex(availableFormat.Pattern);
                    if (!leadingDigitsPattern.IsMatch(NationalWithoutPrefix) || !numberPattern.IsMatch(NationalWithoutPrefix))
                    {
                        continue;
                    }

                    var numberFormatRule = availableFormat.Format;
                    if (formatInternational)
                    {
                        // Only the first international rule is used; the "NA" marker switches this
                        // format to national output.
                        var intlFormatRule = availableFormat.IntlFormat.FirstOrDefault();
                        var intlFormatValid = intlFormatRule != InternationalFormatNotAvailable;
                        if (intlFormatValid)
                        {
                            numberFormatRule = intlFormatRule;
                        }
                        else
                        {
                            formatInternational = false;
                        }
                    }

                    // With National "02079460000" and NationalWithoutPrefix "2079460000", the
                    // leading "0" is kept and only the remaining digits are regrouped by the
                    // format rule.
                    if (!formatInternational)
                    {
                        // The format's own pattern groups the digits after the prefix National carries.
                        return National.Substring(0, National.Length - NationalWithoutPrefix.Length)
                            + numberPattern.Replace(NationalWithoutPrefix, numberFormatRule);
                    }
                    else
                    {
                        throw new NotSupportedException();
                    }
                }
            }

            // No available format fitted, so the unformatted National or International form is
            // returned; International throws if the number is not international-capable.
            if (!formatInternational)
            {
                return National;
            }

            return International;
        }
    }
}
