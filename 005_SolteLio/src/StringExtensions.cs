using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using Newtonsoft.Json;
using PostSharp.Patterns.Contracts;

namespace SolteLio
{
    /// <summary>
    /// Extension methods for the String class.
    /// </summary>
    /// <remarks>
    /// This class contains methods which help the developer to check null values and call work directly with strings in C# code. 
    /// </remarks>
    public static class StringExtensions
    {
        /// <summary>
        /// Filled lazily by GetPropertiesFromCache and never cleared, so it holds one entry for
        /// every distinct source type that FormatWith ever sees.
        /// </summary>
        private static readonly ConcurrentDictionary<Type, PropertyDescriptorCollection> PropertyCache =
            new ConcurrentDictionary<Type, PropertyDescriptorCollection>();

        /// <summary>
        /// Gets null if the string is empty.
        /// </summary>
        /// <param name="s">The target string.</param>
        /// <returns>The string, or null if it is empty.</returns>
        public static string NullIfEmpty([NotNull] this string s)
        {
            // Only null and "" become null; a whitespace-only string such as " " is returned
            // unchanged.
            return string.IsNullOrEmpty(s) ? null : s;
        }

        /// <summary>
        /// Gets the string after the specified value.
        /// </summary>
        /// <param name="s">The target string.</param>
        /// <param name="value">The value to compare.</param>
        /// <param name="comparisonType">The string comparison.</param>
        /// <param name="nullIfMissing">Whether to return null upon a missing string.</param>
        /// <returns>The result string.</returns>
        public static string After([NotNull] this string s, [NotNull] string value,
            StringComparison comparisonType, bool nullIfMissing)
        {
            var index = s.IndexOf(value, comparisonType);
            // The marker itself is dropped, so "key=value".After("=", Ordinal) gives "value"; a
            // marker at the very end gives "" even though it was found.
            return index == -1 ? (nullIfMissing ? null : string.Empty) : s.Substring(index + value.Length);
        }

        /// <summary>
        /// Gets the string after the specified value.
        /// </summary>
        /// <param name="s">The target string.</param>
        /// <param name="value">The value to compare.</param>
        /// <param name="comparisonType">The string comparison.</param>
        /// <returns>The result string.</returns>
        public static string After([NotNull] this string s, [NotNull] string value,
            StringComparison comparisonType)
        {
            // A missing marker yields string.Empty here, not null, so callers cannot tell "not
            // found" from "found at the end".
            return After(s, value, comparisonType, false);
        }

        /// <summary>
        /// Gets the string after the specified value using ordinal comparison.
        /// </summary>
        /// <param name="s">The target string.</param>
        /// <param name="value">The value to compare.</param>
        /// <returns>The result string.</returns>
        public static string AfterOrdinal([NotNull] this string s, [NotNull] string value)
        {
            return After(s, value, StringComparison.Ordinal, false);
        }

        /// <summary>
        /// Determine whether the string contains any of the provided characters
        /// </summary>
        /// <param name="s">The target string.</param>
        /// <param name="characters">One or more characters to search for in the string.</param>
        /// <returns>True if any of the characters are found, otherwise false</returns>
        public static bool Any([NotNull] this string s, params char[] characters)
        {
            // An empty characters array never matches, so the result is false for any string.
            return s.IndexOfAny(characters) != -1;
        }

        /// <summary>
        /// Gets the string before the specified value.
        /// </summary>
        /// <param name="s">The target string.</param>
        /// <param name="value">The value to compare.</param>
        /// <param name="comparisonType">The string comparison type.</param>
        /// <param name="nullIfMissing">Whether to return null upon a missing string. Otherwise return string.Empty.</param>
        /// <returns>The string before the specified value.</returns>
        public static string Before([NotNull] this string s, [NotNull] string value,
            StringComparison comparisonType, bool nullIfMissing)
        {
            var index = s.IndexOf(value, comparisonType);
            // Only the first occurrence counts, so "a.b.c".Before(".", Ordinal) gives "a"; a
            // marker at index 0 gives "", the same as a missing one.
            return index == -1 ? (nullIfMissing ? null : string.Empty) : s.Substring(0, index);
        }

        /// <summary>
        /// Gets the string before the specified value.
        /// </summary>
        /// <param name="s">The target string.</param>
        /// <param name="value">The value to compare.</param>
        /// <param name="comparisonType">The string comparison type.</param>
        /// <returns>The string before the specified value.</returns>
        public static string Before([NotNull] this string s, [NotNull] string value,
            StringComparison comparisonType)
        {
            return Before(s, value, comparisonType, false);
        }

        /// <summary>
        /// Gets the string before the specified ordinal value.
        /// </summary>
        /// <param name="s">The target string.</param>
        /// <param name="value">The value to compare.</param>
        /// <returns>The string before the specified value.</returns>
        public static string BeforeOrdinal([NotNull] this string s, [NotNull] string value)
        {
            return Before(s, value, StringComparison.Ordinal, false);
        }

        /// <summary>
        /// Determines whether a character exists within a string.
        /// </summary>
        /// <param name="s">The target string.</param>
        /// <param name="character">The character to compare.</param>
        /// <returns>Whether the character exists.</returns>
        public static bool Contains([NotNull] this string s, char character)
        {
            // Goes through the ordinal char search, so no culture rules apply to the single
            // character.
            return IndexOfOrdinal(s, character) != -1;
        }

        /// <summary>
        /// Determines whether a value exists within a string based on a specific comparison type.
        /// </summary>
        /// <param name="s">The target string.</param>
        /// <param name="value">The value to compare.</param>
        /// <param name="comparisonType">The string comparison type.</param>
        /// <returns>Whether the value exists.</returns>
        public static bool Contains([NotNull] this string s, string value,
            StringComparison comparisonType)
        {
            // With culture-aware comparison types, characters that have no weight under the
            // culture's rules can make a match where an ordinal search would not.
            return s.IndexOf(value, comparisonType) != -1;
        }

        /// <summary>
        /// Wrapper around the String.Format method.
        /// </summary>
        /// <param name="s">The target string.</param>
        /// <param name="args">The formatting arguments.</param>
        /// <returns>The result string.</returns>
        public static string FormatCurrent([NotNull] this string s, params object[] args)
        {
#pragma warning disable CA1062 // Validate arguments of public methods
            // Numbers and dates in the placeholders follow the current thread culture, so the same
            // call can give different text on differently configured machines.
            return string.Format(CultureInfo.CurrentCulture, s, args);
#pragma warning restore CA1062 // Validate arguments of public methods
        }

        /// <summary>
        /// Formats the specified expression.
        /// </summary>
        /// <param name="formatProvider">The format provider.</param>
        /// <param name="expression">The expression.</param>
        /// <param name="source">The source.</param>
        /// <returns>A formatted expression.</returns>
        private static string FormatExpression(IFormatProvider formatProvider, string expression, object source)
        {
            // Stays null when the placeholder has no ":" part, which makes the plain "{0}" pattern
            // get chosen below.
            string format = null;

            // Check if there is a format string for the object.
            var separatorIndex = IndexOfOrdinal(expression, ':');
            // Only the first colon splits, so "Date:HH:mm" gives expression "Date" and format
            // "HH:mm"; a leading colon (index 0) is not treated as a separator and stays part of
            // the name.
            if (separatorIndex > 0)
            {
                format = expression.Substring(separatorIndex + 1);
                expression = expression.Substring(0, separatorIndex);
            }

            try
            {
                object value;
                // A dictionary source is looked up by exact key, and the key comparison is
                // whatever the dictionary was built with; any other source is read through its
                // component-model properties.
                if (source is IDictionary<string, object> dictionary)
                {
                    if (!dictionary.TryGetValue(expression, out value))
                        throw new FormatException("Failed to format '" + expression + "'.");
                }
                else
                {
                    // A missing property throws ArgumentException, which the catch below turns
                    // into FormatException so the caller's ignore-missing handling can see it.
                    value = GetPropertyValue(source, expression);
                }

                // The value is wrapped in a one-argument composite format so that the ":format"
                // part is applied by the value's own formatting, e.g. "Price:N2" with 3.5 gives
                // "3.50" under the invariant culture.
                return string.Format(formatProvider, format == null ? "{0}" : "{0:" + format + "}", value);
            }
            catch (ArgumentException)
            {
                // Only ArgumentException is converted; other errors, such as a FormatException
                // from an invalid format specifier, pass through unchanged.
                throw new FormatException("Failed to format '" + expression + "'.");
            }
        }

        /// <summary>
        /// Invariant wrapper around the String.Format method.
        /// </summary>
        /// <param name="s">The target string.</param>
        /// <param name="args">The formatting arguments.</param>
        /// <returns>The result string.</returns>
        public static string FormatInvariant([NotNull] this string s, params object[] args)
        {
#pragma warning disable CA1062 // Validate arguments of public methods
            // Output is the same on every machine, which suits logs, keys and machine-read text.
            return string.Format(CultureInfo.InvariantCulture, s, args);
#pragma warning restore CA1062 // Validate arguments of public methods
        }

        /// <summary>
        /// Formats a string with the given format provider and object.
        /// </summary>
        /// <param name="format">The format.</param>
        /// <param name="formatProvider">The format provider.</param>
        /// <param name="source">The source.</param>
        /// <returns>A formatted string.</returns>
        /// <exception cref="System.ArgumentNullException">Format cannot be null.</exception>
        /// <exception cref="System.ArgumentNullException">Format provider cannot be null.</exception>
        /// <exception cref="System.FormatException">The specified expression cannot be found on the source.</exception>
        public static string FormatWith([NotNull] this string format,
            [NotNull] IFormatProvider formatProvider, object source)
        {
            // Passes false, so any placeholder that cannot be resolved throws FormatException
            // rather than being left in the text.
            return FormatWith(format, formatProvider, source, false);
        }

        /// <summary>
        /// Formats a string with the given format provider and object.
        /// </summary>
        /// <param name="format">The format.</param>
        /// <param name="formatProvider">The format provider.</param>
        /// <param name="source">The source.</param>
        /// <param name="ignoreMissingProperties">Whether to ignore missing properties.</param>
        /// <returns>A formatted string.</returns>
        /// <exception cref="System.ArgumentNullException">Format cannot be null.</exception>
        /// <exception cref="System.ArgumentNullException">Format provider cannot be null.</exception>
        /// <exception cref="System.FormatException">The specified expression cannot be found on the source.</exception>
        public static string FormatWith([NotNull] this string format,
            [NotNull] IFormatProvider formatProvider, object source,
            bool ignoreMissingProperties)
        {
            // Capacity twice the template length is only a sizing guess; the builder grows as
            // needed when expansions are longer.
            var result = new StringBuilder(format.Length * 2);
            using (var reader = new StringReader(format))
            {
                var expressionBuilder = new StringBuilder();
                // A small state machine: "{{" and "}}" are literal braces, "{name}" or
                // "{name:fmt}" is a placeholder, and End stops the loop.
                var state = State.OutsideExpression;

                do
                {
                    // Read the next character.
                    var readCharacter = reader.Read();

                    // Each loop pass consumes exactly one character (or -1 at end), so every state
                    // must handle -1 itself.
                    switch (state)
                    {
                        case State.OutsideExpression:
                            // If the next character is the end of the string.
                            if (readCharacter == -1)
                            {
                                // End of input is accepted only from this state; ending anywhere
                                // else is an error.
                                state = State.End;
                                break;
                            }

                            switch (readCharacter)
                            {
                                // Check for an unescaped opening brace.
                                case '{':
                                    state = State.OnOpenBracket;
                                    break;
                                case '}':
                                    // A lone "}" outside a placeholder is only valid when doubled;
                                    // the next character decides.
                                    state = State.OnCloseBracket;
                                    break;
                                default:
                                    result.Append((char) readCharacter);
                                    break;
                            }

                            break;

                        case State.OnOpenBracket:

                            // If the next character does not exist.
                            if (readCharacter == -1)
                                throw new FormatException();

                            // If an opening brace is encountered, output a braket and continue.
                            if (readCharacter == '{')
                            {
                                result.Append('{');
                                // "{{" emits a single literal "{" and never starts a placeholder.
                                state = State.OutsideExpression;
                            }
                            else
                            {
                                // The first character after "{" already belongs to the name, so
                                // "{}" makes an empty expression that fails lookup later.
                                expressionBuilder.Append((char) readCharacter);
                                state = State.InsideExpression;
                            }

                            break;


                        case State.InsideExpression:

                            // If the next character is missing.
                            if (readCharacter == -1)
                                throw new FormatException();

                            // Check for an unescaped closing brace.
                            if (readCharacter == '}')
                            {
                                // Append the result of the formatted expression to the original string.
                                try
                                {
                                    // Nested braces are not supported: a "{" inside a placeholder
                                    // is simply part of the name.
                                    result.Append(FormatExpression(formatProvider, expressionBuilder.ToString(),
                                        source));
                                }
                                catch (FormatException)
                                {
                                    // When missing values are ignored, the original "{expression}"
                                    // text, including any ":format", is written back so the
                                    // template stays readable.
                                    if (!ignoreMissingProperties) throw;

                                    // Append the unformatted expression
                                    result.Append($"{{{expressionBuilder}}}");
                                }

                                // Reset the expressionBuilder.
                                expressionBuilder.Length = 0;

                                // Transition from the inside to the outside.
                                state = State.OutsideExpression;
                            }
                            else
                            {
                                // Continue to build the formula.
                                expressionBuilder.Append((char) readCharacter);
                            }

                            // A character other than "}" after a lone "}", including end of input,
                            // is a FormatException.
                            break;
                        case State.OnCloseBracket:

                            // If an closing brace is encountered, output a single brace and continue.
                            if (readCharacter == '}')
                            {
                                result.Append('}');
                                state = State.OutsideExpression;
                                break;
                            }

                            throw new FormatException();

                        default:
                            // Not reachable while every State value other than End is handled
                            // above.
                            throw new InvalidOperationException("Invalid state.");
                    }
                } while (state != State.End);

                return result.ToString();
            }
        }

        /// <summary>
        /// Current culture wrapper around the FormatWith method.
        /// </summary>
        /// <param name="format">The format.</param>
        /// <param name="source">The source.</param>
        /// <returns>A formatted string.</returns>
        public static string FormatWithCurrent([NotNull] this string format, object source)
        {
            // Uses the throwing overload, so a missing property fails the whole call.
            return format.FormatWith(CultureInfo.CurrentCulture, source);
        }

        /// <summary>
        /// Current culture wrapper around the FormatWith method.
        /// </summary>
        /// <param name="format">The format.</param>
        /// <param name="source">The source.</param>
        /// <param name="ignoreMissingProperties">Whether to ignore missing properties.</param>
        /// <returns>A formatted string.</returns>
        public static string FormatWithCurrent([NotNull] this string format, object source,
            bool ignoreMissingProperties)
        {
            // Numbers and dates in placeholders use the current thread culture.
            return format.FormatWith(CultureInfo.CurrentCulture, source, ignoreMissingProperties);
        }

        /// <summary>
        /// Invariant culture wrapper around the FormatWith method.
        /// </summary>
        /// <param name="format">The format.</param>
        /// <param name="source">The source.</param>
        /// <returns>A formatted string.</returns>
        public static string FormatWithInvariant([NotNull] this string format, object source)
        {
            // Invariant culture gives the same output on every machine.
            return format.FormatWith(CultureInfo.InvariantCulture, source);
        }

        /// <summary>
        /// Invariant culture wrapper around the FormatWith method.
        /// </summary>
        /// <param name="format">The format.</param>
        /// <param name="source">The source.</param>
        /// <param name="ignoreMissingProperties">Whether to ignore missing properties.</param>
        /// <returns>A formatted string.</returns>
        public static string FormatWithInvariant([NotNull] this string format, object source,
            bool ignoreMissingProperties)
        {
            // Invariant culture, optionally keeping unresolved placeholders as literal text.
            return format.FormatWith(CultureInfo.InvariantCulture, source, ignoreMissingProperties);
        }

        /// <summary>
        /// Gets the cached properties.
        /// </summary>
        /// <param name="obj">The object.</param>
        /// <returns>Property descriptors for an object.</returns>
        private static PropertyDescriptorCollection GetPropertiesFromCache(object obj)
        {
            // Get the list type and attempt to get the properties from the cache.
            var objType = obj.GetType();

            // Check-then-add is not atomic, so two threads may both build the collection for a
            // type; TryAdd keeps the first, and the other thread still uses its own equal copy.
            if (!PropertyCache.TryGetValue(objType, out var properties))
            {
                // Put the properties in the cache.
                properties = TypeDescriptor.GetProperties(objType);
                // The result is ignored on purpose, since losing the race to another thread does
                // no harm.
                PropertyCache.TryAdd(objType, properties);
            }

            return properties;
        }

        /// <summary>
        /// Gets the specified object's property value.
        /// </summary>
        /// <param name="obj">The object.</param>
        /// <param name="propName">The property.</param>
        /// <returns>The value of a specified object's property.</returns>
        private static object GetPropertyValue(object obj, string propName)
        {
            // Using a cached list of properties and their value, attempt to find a match.
            var property = GetPropertiesFromCache(obj).Find(propName, true);

            // If a match was found, return the specified value, otherwise, throw an exception.
            if (property != null)
            {
                // Find was called with ignoreCase true, so "{name}" matches a property called
                // Name.
                return property.GetValue(obj);
            }

            // ArgumentException is thrown so that FormatExpression turns it into a FormatException
            // naming the expression.
            throw new
                ArgumentException(Culture.Invariant($"Property '{propName}' not found"), propName);
        }

        /// <summary>
        /// Gets the length left of the string.
        /// </summary>
        /// <param name="s">The target string.</param>
        /// <param name="length">The length of the string.</param>
        /// <returns>The length left of the string.</returns>
        public static string Left([NotNull] this string s, [GreaterThanOrEqualTo(0)] int length)
        {
            // Lengths beyond the string return the whole string rather than throwing, so
            // "abc".Left(5) gives "abc".
            return s.Length <= length ? s : s.Substring(0, length);
        }

        /// <summary>
        /// Gets the length right of the string.
        /// </summary>
        /// <param name="s">The target string.</param>
        /// <param name="length">The length of the string.</param>
        /// <returns>The length right of the string.</returns>
        public static string Right([NotNull] this string s, [GreaterThanOrEqualTo(0)] int length)
        {
            // The slice starts at Length - length, so "abcdef".Right(2) gives "ef"; a length of 0
            // gives "".
            return s.Length <= length ? s : s.Substring(s.Length - length, length);
        }

        /// <summary>
        /// Reverses all characters in a string.
        /// </summary>
        /// <param name="s">The target string.</param>
        /// <returns>A string with reversed characters.</returns>
        /// <remarks>
        /// See http://www.codeproject.com/KB/recipes/ReverseStringCSharp.aspx.
        /// </remarks>
        public static string Reverse([NotNull] this string s)
        {
            // Each ordinary character is inserted at the front, and surrogate halves are inserted
            // in their original order so that pairs are not swapped and broken.
            var reversed = new StringBuilder();
            var surrogateOffset = 0;
            foreach (var currentChar in s)
            {
                if (char.IsSurrogate(currentChar))
                {
                    // surrogateOffset tracks where the next half of a run goes, keeping high-low
                    // order inside the reversed text.
                    reversed.Insert(surrogateOffset++, currentChar);
                }
                else
                {
                    reversed.Insert(0, currentChar);
                    // Resets after a normal character, so the next surrogate run is again placed
                    // at the front.
                    surrogateOffset = 0;
                }
            }

            return reversed.ToString();
        }

        /// <summary>
        /// Skips the specified amount of characters in a string.
        /// </summary>
        /// <param name="s">The target string.</param>
        /// <param name="count">The amount of characters to skip.</param>
        /// <returns>A substring.</returns>
        public static string Skip([NotNull] this string s, [GreaterThanOrEqualTo(0)] int count)
        {
            var length = 0;
            // count is in text elements, where a surrogate pair counts as one, while length is in
            // UTF-16 chars; e.g. count 1 over an emoji followed by "a" skips 2 chars.
            for (int i = 0, c = 0; i < count && c < s.Length; c++)
            {
                length++;
                i++;
                // A surrogate in the last position has no partner, so it counts as a single char.
                if (char.IsSurrogate(s[c]) && c < s.Length - 1)
                {
                    length++;
                    c++;
                }
            }

            // length can never exceed s.Length because the loop stops at the end of the string, so
            // skipping too many gives "".
            var result = s.Substring(length, s.Length - length);
            return result;
        }

        /// <summary>
        /// Takes the specified amount of characters from a string.
        /// </summary>
        /// <param name="s">The target string.</param>
        /// <param name="count">The amount of characters to take.</param>
        /// <returns>A substring.</returns>
        public static string Take([NotNull] this string s, [GreaterThanOrEqualTo(0)] int count)
        {
            var length = 0;
            // Same counting as Skip: surrogate pairs count as one, so a pair is never cut in half.
            for (int i = 0, c = 0; i < count && c < s.Length; c++)
            {
                length++;
                i++;
                if (char.IsSurrogate(s[c]) && c < s.Length - 1)
                {
                    length++;
                    c++;
                }
            }

            // Taking more than is available returns the whole string.
            var result = s.Substring(0, length);
            return result;
        }

        /// <summary>
        /// Gets the specified string without the specified character.
        /// </summary>
        /// <param name="s">The target string.</param>
        /// <param name="ch">The character to exclude from the string.</param>
        /// <returns>The string without any occurrence of the character.</returns>
        public static string Except([NotNull] this string s, char ch)
        {
            var except = new StringBuilder();
            var array = s;
            // Compares plain UTF-16 chars with no culture rules, and removes every occurrence.
            foreach (var currentChar in array)
            {
                if (currentChar != ch) except.Append(currentChar);
            }

            return except.ToString();
        }

        /// <summary>
        /// Split a string using a specified character.
        /// </summary>
        /// <param name="s">The target string.</param>
        /// <param name="separator">The specified character separating the input string. The separator itself will not be included in the returned strings.</param>
        /// <param name="options">Options for managing empty and whitespace results.</param>
        /// <returns>An enumerable of zero or more resulting strings.</returns>
        public static string[] Split([NotNull] this string s, char separator, StringSplitOptions options)
        {
            // Count-less overload: no limit on the number of parts.
            return s.Split(new[] { separator }, options);
        }

        /// <summary>
        /// Split a string using a specified character and maximum number of results.</summary>
        /// <param name="s">The target string.</param>
        /// <param name="separator">The specified character separating the input string. The separator itself will not be included in the returned strings.</param>
        /// <param name="count">The maximum number of strings to return.</param>
        /// <param name="options">Options for managing empty and whitespace results.</param>
        /// <returns>An enumerable of zero or more resulting strings.</returns>
        public static string[] Split([NotNull] this string s, char separator, int count, StringSplitOptions options)
        {
            // With a count, the last element holds the unsplit remainder, e.g. "a,b,c" with count
            // 2 gives "a" and "b,c".
            return s.Split(new[] { separator }, count, options);
        }

        /// <summary>
        /// Split a string using a specified character and maximum number of results. The results may still contain empty or whitespace-only strings.
        /// </summary>
        /// <param name="s">The target string.</param>
        /// <param name="separator">The specified character separating the input string. The separator itself will not be included in the returned strings.</param>
        /// <param name="count">The maximum number of strings to return.</param>
        /// <returns>An enumerable of zero or more resulting strings.</returns>
        public static string[] Split([NotNull] this string s, char separator, int count)
        {
            // Empty entries are kept, so ",a" gives "" and "a".
            return s.Split(new[] { separator }, count);
        }

        /// <summary>
        /// Split a string using a specified string separator.
        /// </summary>
        /// <param name="s">The target string.</param>
        /// <param name="separator">The specified string separating the input string. The separator itself will not be included in the returned strings.</param>
        /// <returns>An enumerable of zero or more resulting strings.</returns>
        public static string[] Split([NotNull] this string s, string separator)
        {
            // StringSplitOptions.None keeps empty entries between adjacent separators.
            return s.Split(new[] { separator }, StringSplitOptions.None);
        }

        /// <summary>
        /// Split a string using a specified string separator.
        /// </summary>
        /// <param name="s">The target string.</param>
        /// <param name="separator">The specified string separating the input string. The separator itself will not be included in the returned strings.</param>
        /// <param name="options">Options for managing empty and whitespace results.</param>
        /// <returns>An enumerable of zero or more resulting strings.</returns>
        public static string[] Split([NotNull] this string s, string separator, StringSplitOptions options)
        {
            return s.Split(new[] { separator }, options);
        }

        /// <summary>
        /// Split a string using a specified string separator and maximum number of results.
        /// </summary>
        /// <param name="s">The target string.</param>
        /// <param name="separator">The specified string separating the input string. The separator itself will not be included in the returned strings.</param>
        /// <param name="count">The maximum number of strings to return.</param>
        /// <param name="options">Options for managing empty and whitespace results.</param>
        /// <returns>An enumerable of zero or more resulting strings.</returns>
        public static string[] Split([NotNull] this string s, string separator, int count, StringSplitOptions options)
        {
            return s.Split(new[] { separator }, count, options);
        }

        /// <summary>
        /// Converts line endings within a string to the proper line endings for the platform.
        /// </summary>
        /// <param name="s">The string.</param>
        /// <returns>The string with retargeted line endings.</returns>
        /// <remarks>Retargeting the line-endings for the Linux platform is unrequired since most text editors
        /// also support LF-only a deterministic line-ending for Windows is more complicated.
        /// More details at: https://en.wikipedia.org/wiki/Newline#Representation
        /// </remarks>
        public static string WithPlatformLineEndings([NotNull] this string s)
        {
            // Windows line endings are first normalised to "\n" and then expanded, so existing
            // "\r\n" does not become "\r\r\n"; lone "\r" characters are left as they are.
            return System.Runtime.InteropServices.RuntimeInformation.IsOSPlatform(System.Runtime.InteropServices.OSPlatform.Windows)
                ? s.ReplaceOrdinal("\r\n", "\n").ReplaceOrdinal("\n","\r\n")
                : s.ReplaceOrdinal("\r\n", "\n");
        }

        /// <summary>
        /// Determines whether a character exists within a string using ordinal comparison.
        /// </summary>
        /// <param name="s">The string.</param>
        /// <param name="value">The value to compare.</param>
        /// <returns>Whether the character exists.</returns>
        public static bool ContainsOrdinal([NotNull] this string s, char value)
        {
            // Ordinal char search, the same as the Contains(char) overload above.
            return s.Contains(value, StringComparison.Ordinal);
        }

        /// <summary>
        /// Determines whether a value exists within a string using ordinal comparison.
        /// </summary>
        /// <param name="s">The string.</param>
        /// <param name="value">The value to compare.</param>
        /// <returns>Whether the value exists.</returns>
        public static bool ContainsOrdinal([NotNull] this string s, string value)
        {
            return s.Contains(value, StringComparison.Ordinal);
        }

        /// <summary>
        /// Retrieves a value based on ordinal comparisons.
        /// </summary>
        /// <param name="s">The string.</param>
        /// <returns>An Int32 hash code.</returns>
        public static int GetHashCodeOrdinal([NotNull] this string s)
        {
            // Gives the same value for equal strings within one process; string hash codes are
            // randomised per process, so they must not be stored.
            return s.GetHashCode(StringComparison.Ordinal);
        }

        /// <summary>
        /// Reports the zero-based index of the first occurrence of the specified character.
        /// </summary>
        /// <param name="s">The string.</param>
        /// <param name="value">The character to seek.</param>
        /// <returns>
        /// The zero-based index position of value if that character is found, or -1 if it is not.
        /// </returns>
        public static int IndexOfOrdinal([NotNull] this string s, char value) => s.IndexOf(value, StringComparison.Ordinal);

        /// <summary>
        /// Returns a new String in which all occurrences of a specified string in the current instance are replaced with another specified string.
        /// </summary>
        /// <param name="s">The string to perform the operation on.</param>
        /// <param name="oldValue">A string to be replaced.</param>
        /// <param name="newValue">The string to replace all occurrences of oldValue.</param>
        /// <returns>A sting with replaced characters.</returns>
        public static string ReplaceOrdinal([NotNull] this string s, string oldValue, string newValue)
        {
            // Ordinal replacement, so matching never depends on the current culture.
            return s.Replace(oldValue, newValue, StringComparison.Ordinal);
        }

        /// <summary>
        /// Determines whether the beginning of this instance matches the specified string when compared using the specified comparison option.
        /// </summary>
        /// <param name="s">The string.</param>.
        /// <param name="value">The string matching the beginning of this instance.</param>
        /// <returns>Whether the string starts with specified character.</returns>
        [SuppressMessage("ReSharper", "InconsistentNaming")]
        public static bool StartsWithOrdinal([NotNull] this string s, string value)
        {
            // Avoids the culture-sensitive default of StartsWith(string).
            return s.StartsWith(value, StringComparison.Ordinal);
        }

        /// <summary>
        /// Determines whether the end of this instance matches the specified string when compared using the specified comparison option.
        /// </summary>
        /// <param name="s">The string.</param>
        /// <param name="value">The string matching the end of this instance.</param>
        /// <returns>Whether the string ends with specified character.</returns>
        [SuppressMessage("ReSharper", "InconsistentNaming")]
        public static bool EndsWithOrdinal([NotNull] this string s, string value)
        {
            // Avoids the culture-sensitive default of EndsWith(string).
            return s.EndsWith(value, StringComparison.Ordinal);
        }

        /// <summary>
        /// States of the FormatWith template parser.
        /// </summary>
        private enum State
        {
            OutsideExpression,
            OnOpenBracket,
            InsideExpression,
            OnCloseBracket,
            End
        }
    }
}
