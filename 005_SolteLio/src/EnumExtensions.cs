using System;
using System.Linq;
using System.Text;

namespace SolteLio
{
    /// <summary>
    /// Provides extension methods for <see cref="Enum"/> types.
    /// </summary>
    public static class EnumExtensions
    {
        /// <summary>
        /// Only ASCII 'A' to 'Z' start a new word. Other upper-case letters, such as accented ones,
        /// do not.
        /// </summary>
        private static readonly char[] UpperCaseCharacters = Enumerable.Range('A', 26).Select(x => (char)x).ToArray();

        /// <summary>
        /// Gets a string representation of the enumeration value in lower-case.
        /// </summary>
        /// <param name="value">Enumeration value.</param>
        /// <returns>String representation of the enumeration value in lower-case.</returns>
        /// <exception cref="ArgumentNullException"/>
        public static string ToLowerString([NotNull] this Enum value)
        {
            Validate.Argument.IsNotNull(value, nameof(value));
            // The invariant culture keeps the result the same on every machine, whatever the
            // current culture.
            string result = value.ToString().ToLowerInvariant();
            return result;
        }

        /// <summary>
        /// Gets a string representation of the enumeration value in title-case; lower-case except for the beginning of each word.
        /// </summary>
        /// <param name="value">Enumeration value.</param>
        /// <returns>String representation of the enumeration value in title-case; lower-case except for the beginning of each word.</returns>
        /// <exception cref="ArgumentNullException"/>
        public static string ToTitleString([NotNull] this Enum value)
        {
            Validate.Argument.IsNotNull(value, nameof(value));
            var result = new StringBuilder();
            string text = value.ToString();
            for (int i = 0; i < text.Length; i++)
            {
                char c = text[i];
                // The length check stops a leading space. For example, "OrderShipped" becomes
                // "Order Shipped" and "IOError" becomes "I O Error"; letters keep their case.
                if (UpperCaseCharacters.Contains(c) && result.Length > 0)
                {
                    result.Append(' ');
                }

                result.Append(c);
            }

            return result.ToString();
        }

        /// <summary>
        /// Gets a string representation of the enumeration value in upper-case.
        /// </summary>
        /// <param name="value">Enumeration value.</param>
        /// <returns>String representation of the enumeration value in upper-case.</returns>
        /// <exception cref="ArgumentNullException"/>
        public static string ToUpperString([NotNull] this Enum value)
        {
            Validate.Argument.IsNotNull(value, nameof(value));
            string result = value.ToString().ToUpperInvariant();
            return result;
        }
    }
}
