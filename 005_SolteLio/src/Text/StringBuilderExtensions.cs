using System;
using System.Text;
using PostSharp.Patterns.Contracts;

namespace SolteLio.Text
{
    /// <summary>
    /// String-like tests on a <see cref="StringBuilder"/>, so its text need not be copied out first.
    /// </summary>
    public static class StringBuilderExtensions
    {
        /// <summary>
        /// Gets the text after the first occurrence of value; string.Empty when value is missing,
        /// as for strings.
        /// </summary>
        public static string After([NotNull] this StringBuilder builder, [NotNull] string value, StringComparison comparisonType)
        {
            var text = builder.ToString();
            var index = text.IndexOf(value, comparisonType);
            return index == -1 ? string.Empty : text.Substring(index + value.Length);
        }

        public static bool StartsWith([NotNull] this StringBuilder builder, [NotNull] string value, StringComparison comparisonType)
        {
            return builder.Length >= value.Length && builder.ToString(0, value.Length).Equals(value, comparisonType);
        }
    }
}
