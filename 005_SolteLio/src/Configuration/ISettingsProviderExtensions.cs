/*
 * Reads and writes typed settings through an ISettingsProvider, wrapping its TryGetValue, SetValue
 * and ClearValue calls in one-call helpers. Getters come in two shapes: one returns a nullable, or
 * null when TryGetValue returns false, and the other returns a caller-supplied default instead.
 * Chars, enums and string lists go through the provider's string value: a char as a one-character
 * string, an enum as its ToString text, and a list joined by a separator. The nullable setters
 * never write null as text; they turn it into a ClearValue call on the same name. The PostSharp
 * contract attributes reject a null provider or an empty name before any lookup runs.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using PostSharp.Patterns.Contracts;

namespace SolteLio.Configuration
{
    /// <summary>
    /// No member keeps state or caches a value; each call goes straight to the provider passed in.
    /// </summary>
    public static class ISettingsProviderExtensions
    {
        /// <summary>
        /// Lifts the provider's bool lookup into a nullable, so that when TryGetValue returns false
        /// callers get null rather than false and can tell an unset value from a stored false.
        /// </summary>
        public static bool? GetBoolean([NotNull] this ISettingsProvider provider, [NotEmpty] string name)
        {
            return provider.TryGetValue(name, out bool b) 
                ? b
                : (bool?)null;
        }

        /// <summary>
        /// Takes only the first character of the stored string, the one-character form written by
        /// SetValue(char). A stored "xyz" reads as 'x', and a stored empty string reads as null,
        /// the same as an absent one.
        /// </summary>
        public static char? GetChar([NotNull] this ISettingsProvider provider, [NotEmpty] string name)
        {
            return provider.TryGetValue(name, out string s) && s.Length > 0
                ? s[0]
                : (char?)null;
        }

        public static DateTime? GetDateTime([NotNull] this ISettingsProvider provider, [NotEmpty] string name)
        {
            return provider.TryGetValue(name, out DateTime b)
                ? b
                : (DateTime?)null;
        }

        public static DateTimeOffset? GetDateTimeOffset([NotNull] this ISettingsProvider provider, [NotEmpty] string name)
        {
            return provider.TryGetValue(name, out DateTimeOffset b)
                ? b
                : (DateTimeOffset?)null;
        }

        public static double? GetDouble([NotNull] this ISettingsProvider provider, [NotEmpty] string name)
        {
            return provider.TryGetValue(name, out double b)
                ? b
                : (double?)null;
        }

        /// <summary>
        /// The stored text is parsed ignoring case, so "red", "Red" and "RED" give the same member,
        /// and numeric text such as "2" becomes (T)2. Text that Enum.Parse cannot read makes it
        /// throw rather than return null, so only an absent setting yields null.
        /// </summary>
        public static T? GetEnum<T>([NotNull] this ISettingsProvider provider, [NotEmpty] string name) where T : struct
        {
            return provider.TryGetValue(name, out string s)
                ? (T)Enum.Parse(typeof(T), s, true)
                : (T?)null;
        }

        /// <summary>
        /// Parses the same way as GetEnum. The default covers only the absent case, and stored text
        /// that Enum.Parse cannot read still throws instead of falling back.
        /// </summary>
        public static T GetEnumOrDefault<T>([NotNull] this ISettingsProvider provider, [NotEmpty] string name, T defaultValue) 
            where T : struct
        {
            return provider.TryGetValue(name, out string s)
                ? (T)Enum.Parse(typeof(T), s, true)
                : defaultValue;
        }

        public static Guid? GetGuid([NotNull] this ISettingsProvider provider, [NotEmpty] string name)
        {
            return provider.TryGetValue(name, out Guid b)
                ? b
                : (Guid?)null;
        }

        public static int? GetInt32([NotNull] this ISettingsProvider provider, [NotEmpty] string name)
        {
            return provider.TryGetValue(name, out int b)
                ? b
                : (int?)null;
        }

        public static long? GetInt64([NotNull] this ISettingsProvider provider, [NotEmpty] string name)
        {
            return provider.TryGetValue(name, out long b)
                ? b
                : (long?)null;
        }

        public static float? GetSingle([NotNull] this ISettingsProvider provider, [NotEmpty] string name)
        {
            return provider.TryGetValue(name, out float b)
                ? b
                : (float?)null;
        }

        /// <summary>
        /// Absence gives null, while a stored empty string comes back as "". The two cases stay
        /// distinct here, unlike in GetChar.
        /// </summary>
        public static string GetString([NotNull] this ISettingsProvider provider, [NotEmpty] string name)
        {
            return provider.TryGetValue(name, out string b)
                ? b
                : null;
        }

        /// <summary>
        /// RemoveEmptyEntries drops the blanks between doubled separators: with ',' a stored "a,,b"
        /// gives ["a","b"], and a stored "" gives no items. Absence gives an empty sequence rather
        /// than null, so callers can enumerate the result directly.
        /// </summary>
        public static IEnumerable<string> GetStrings([NotNull] this ISettingsProvider provider, [NotEmpty] string name, char separator)
        {
            return provider.TryGetValue(name, out string s)
                ? s.Split(separator, StringSplitOptions.RemoveEmptyEntries) 
                : Enumerable.Empty<string>();
        }

        public static TimeSpan? GetTimeSpan([NotNull] this ISettingsProvider provider, [NotEmpty] string name)
        {
            return provider.TryGetValue(name, out TimeSpan b)
                ? b
                : (TimeSpan?)null;
        }

        public static Uri GetUri([NotNull] this ISettingsProvider provider, [NotEmpty] string name)
        {
            return provider.TryGetValue(name, out Uri b)
                ? b
                : null;
        }

        /// <summary>
        /// The char counterpart of GetChar with a fallback: both an absent setting and a stored
        /// empty string return defaultValue.
        /// </summary>
        public static char GetValue([NotNull] this ISettingsProvider provider, [NotEmpty] string name, char defaultValue)
        {
            return provider.TryGetValue(name, out string s) && s.Length > 0
                ? s[0]
                : defaultValue;
        }

        /// <summary>
        /// Splits the same way as GetStrings, but on absence it returns defaultValue exactly as
        /// given, and that may itself be null.
        /// </summary>
        public static IEnumerable<string> GetValue([NotNull] this ISettingsProvider provider, [NotEmpty] string name, char separator, IEnumerable<string> defaultValue)
        {
            return provider.TryGetValue(name, out string s)
                ? s.Split(separator, StringSplitOptions.RemoveEmptyEntries)
                : defaultValue;
        }

        /// <summary>
        /// Each GetValue overload from here on follows one pattern. The fallback is returned only
        /// when TryGetValue returns false, and a value the provider holds always wins, even if it
        /// equals the type's default.
        /// </summary>
        public static string GetValue([NotNull] this ISettingsProvider provider, [NotEmpty] string name, string defaultValue)
        {
            return provider.TryGetValue(name, out string b)
                ? b
                : defaultValue;
        }

        public static bool GetValue([NotNull] this ISettingsProvider provider, [NotEmpty] string name, bool defaultValue)
        {
            return provider.TryGetValue(name, out bool b)
                ? b
                : defaultValue;
        }

        public static int GetValue([NotNull] this ISettingsProvider provider, [NotEmpty] string name, int defaultValue)
        {
            return provider.TryGetValue(name, out int b)
                ? b
                : defaultValue;
        }

        public static float GetValue([NotNull] this ISettingsProvider provider, [NotEmpty] string name, float defaultValue)
        {
            return provider.TryGetValue(name, out float b)
                ? b
                : defaultValue;
        }

        public static double GetValue([NotNull] this ISettingsProvider provider, [NotEmpty] string name, double defaultValue)
        {
            return provider.TryGetValue(name, out double b)
                ? b
                : defaultValue;
        }

        public static long GetValue([NotNull] this ISettingsProvider provider, [NotEmpty] string name, long defaultValue)
        {
            return provider.TryGetValue(name, out long b)
                ? b
                : defaultValue;
        }

        public static TimeSpan GetValue([NotNull] this ISettingsProvider provider, [NotEmpty] string name, TimeSpan defaultValue)
        {
            return provider.TryGetValue(name, out TimeSpan b)
                ? b
                : defaultValue;
        }

        public static Uri GetValue([NotNull] this ISettingsProvider provider, [NotEmpty] string name, Uri defaultValue)
        {
            return provider.TryGetValue(name, out Uri b)
                ? b
                : defaultValue;
        }

        public static DateTime GetValue([NotNull] this ISettingsProvider provider, [NotEmpty] string name, DateTime defaultValue)
        {
            return provider.TryGetValue(name, out DateTime b)
                ? b
                : defaultValue;
        }

        public static DateTimeOffset GetValue([NotNull] this ISettingsProvider provider, [NotEmpty] string name, DateTimeOffset defaultValue)
        {
            return provider.TryGetValue(name, out DateTimeOffset b)
                ? b
                : defaultValue;
        }

        public static Guid GetValue([NotNull] this ISettingsProvider provider, [NotEmpty] string name, Guid defaultValue)
        {
            return provider.TryGetValue(name, out Guid b)
                ? b
                : defaultValue;
        }

        /// <summary>
        /// A nullable setter with a value writes it through the provider's typed SetValue. A null
        /// value calls ClearValue on the name instead of storing anything, and each nullable
        /// overload below repeats this rule for its own type.
        /// </summary>
        public static void SetValue([NotNull] this ISettingsProvider provider, [NotEmpty] string name, bool? value)
        {
            if (!value.HasValue)
            {
                provider.ClearValue(name);
            }
            else
            {
                provider.SetValue(name, value.Value);
            }
        }

        public static void SetValue([NotNull] this ISettingsProvider provider, [NotEmpty] string name, int? value)
        {
            if (!value.HasValue)
            {
                provider.ClearValue(name);
            }
            else
            {
                provider.SetValue(name, value.Value);
            }
        }

        public static void SetValue([NotNull] this ISettingsProvider provider, [NotEmpty] string name, float? value)
        {
            if (!value.HasValue)
            {
                provider.ClearValue(name);
            }
            else
            {
                provider.SetValue(name, value.Value);
            }
        }

        public static void SetValue([NotNull] this ISettingsProvider provider, [NotEmpty] string name, double? value)
        {
            if (!value.HasValue)
            {
                provider.ClearValue(name);
            }
            else
            {
                provider.SetValue(name, value.Value);
            }
        }

        public static void SetValue([NotNull] this ISettingsProvider provider, [NotEmpty] string name, long? value)
        {
            if (!value.HasValue)
            {
                provider.ClearValue(name);
            }
            else
            {
                provider.SetValue(name, value.Value);
            }
        }

        public static void SetValue([NotNull] this ISettingsProvider provider, [NotEmpty] string name, DateTime? value)
        {
            if (!value.HasValue)
            {
                provider.ClearValue(name);
            }
            else
            {
                provider.SetValue(name, value.Value);
            }
        }

        public static void SetValue([NotNull] this ISettingsProvider provider, [NotEmpty] string name, DateTimeOffset? value)
        {
            if (!value.HasValue)
            {
                provider.ClearValue(name);
            }
            else
            {
                provider.SetValue(name, value.Value);
            }
        }

        public static void SetValue([NotNull] this ISettingsProvider provider, [NotEmpty] string name, Guid? value)
        {
            if (!value.HasValue)
            {
                provider.ClearValue(name);
            }
            else
            {
                provider.SetValue(name, value.Value);
            }
        }

        public static void SetValue([NotNull] this ISettingsProvider provider, [NotEmpty] string name, TimeSpan? value)
        {
            if (!value.HasValue)
            {
                provider.ClearValue(name);
            }
            else
            {
                provider.SetValue(name, value.Value);
            }
        }

        /// <summary>
        /// A null value can only arrive when T is System.Enum itself, since a concrete enum type is
        /// a value type. In that case the setting is cleared, as in the nullable overloads.
        /// </summary>
        public static void SetValue<T>([NotNull] this ISettingsProvider provider, [NotEmpty] string name, T value) where T : Enum
        {
            if (value == null)
            {
                provider.ClearValue(name);
            }
            else
            {
                // The member name, or names joined by commas, is stored, and the number only when
                // no member matches; both forms suit the case-insensitive Enum.Parse used by GetEnum.
                provider.SetValue(name, value.ToString());
            }
        }

        /// <summary>
        /// Joins the items with the single separator character, so GetStrings with the same
        /// separator reads them back. Empty items and items containing the separator do not survive
        /// that round trip: ["a","","b,c"] with ',' is stored as "a,,b,c" and read back as
        /// ["a","b","c"]. An empty sequence is stored as "", which reads back as no items.
        /// </summary>
        public static void SetValue([NotNull] this ISettingsProvider provider, [NotEmpty] string name, [NotNull] IEnumerable<string> value, char separator)
        {
            provider.SetValue(name, string.Join(new string(separator, 1), value));
        }

        /// <summary>
        /// Stores the character as a one-character string, the form that GetChar and GetValue(char)
        /// read back by taking s[0].
        /// </summary>
        public static void SetValue([NotNull] this ISettingsProvider provider, [NotEmpty] string name, char value)
        {
            provider.SetValue(name, new string(value, 1));
        }

        /// <summary>
        /// Returns true whenever the provider holds the string, even if splitting leaves no items,
        /// so a stored "," gives true with an empty list.
        /// </summary>
        public static bool TryGetValue([NotNull] this ISettingsProvider provider, [NotEmpty] string name, char separator, out IEnumerable<string> value)
        {
            if (provider.TryGetValue(name, out string s))
            {
                value = s.Split(separator, StringSplitOptions.RemoveEmptyEntries);
                return true;
            }

            // On failure the out value is an empty sequence rather than null, so callers may
            // enumerate it without checking the result first.
            value = Enumerable.Empty<string>();
            return false;
        }
    }
}
