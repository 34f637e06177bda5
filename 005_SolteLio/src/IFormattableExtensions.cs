using System;
using System.Globalization;

namespace SolteLio
{
    /// <summary>
    /// Provides additional extensions to the formattable interface.
    /// </summary>
    /// <threadsafety static="true" instance="true" />
    public static class IFormattableExtensions
    {
        /// <summary>
        /// Returns a <see cref="String" /> that represents the <see cref="IFormattable" /> using the specified format and
        /// the default format provider.
        /// </summary>
        /// <param name="formattable">The formattable.</param>
        /// <param name="format">The format.</param>
        /// <returns>
        /// A <see cref="String" /> that represents the <see cref="IFormattable" /> using the specified format and the default
        /// format provider.
        /// </returns>
        public static string ToString([NotNull] this IFormattable formattable, string format)
        {
            Requires.NotNull(formattable, nameof(formattable));
            // A null provider leaves the choice of culture to the formattable's own ToString,
            // which for the built-in number and date types means the current culture.
            return formattable.ToString(format, null);
        } // ToString

        /// <summary>
        /// Returns a <see cref="String" /> that represents the <see cref="IFormattable" /> using the specified format
        /// provider.
        /// </summary>
        /// <param name="formattable">The formattable.</param>
        /// <param name="formatProvider">The format provider.</param>
        /// <returns>
        /// A <see cref="String" /> that represents the <see cref="IFormattable" /> using the specified format provider.
        /// </returns>
        public static string ToString([NotNull] this IFormattable formattable, IFormatProvider formatProvider)
        {
            Requires.NotNull(formattable, nameof(formattable));
            // A null format asks for the general, or default, format of the value.
            return formattable.ToString(null, formatProvider);
        } // ToString

        /// <summary>
        /// Returns a <see cref="String" /> that represents the <see cref="IFormattable" /> using the specified format and
        /// <see cref="CultureInfo.CurrentCulture" />.
        /// </summary>
        /// <param name="formattable">The formattable.</param>
        /// <param name="format">The format.</param>
        /// <returns>
        /// A <see cref="String" /> that represents the <see cref="IFormattable" /> using the specified format and
        /// <see cref="CultureInfo.CurrentCulture" />.
        /// </returns>
        public static string ToStringCurrent([NotNull] this IFormattable formattable, string format)
        {
            Requires.NotNull(formattable, nameof(formattable));
            // The result depends on the thread's culture, so it suits display text. For text that
            // is stored or parsed, use ToStringInvariant.
            return formattable.ToString(format, CultureInfo.CurrentCulture);
        } // ToStringCurrent

        /// <summary>
        /// Returns a <see cref="String" /> that represents the <see cref="IFormattable" /> using <see cref="CultureInfo.CurrentCulture" />.
        /// </summary>
        /// <param name="formattable">The formattable.</param>
        /// <returns>
        /// A <see cref="String" /> that represents the <see cref="IFormattable" /> using <see cref="CultureInfo.CurrentCulture" />.
        /// </returns>
        public static string ToStringCurrent([NotNull] this IFormattable formattable)
        {
            Requires.NotNull(formattable, nameof(formattable));
            return formattable.ToString(null, CultureInfo.CurrentCulture);
        } // ToStringCurrent

        /// <summary>
        /// Returns a <see cref="String" /> that represents the <see cref="IFormattable" /> using the specified format and
        /// <see cref="CultureInfo.InvariantCulture" />.
        /// </summary>
        /// <param name="formattable">The formattable.</param>
        /// <param name="format">The format.</param>
        /// <returns>
        /// A <see cref="String" /> that represents the <see cref="IFormattable" /> using the specified format and
        /// <see cref="CultureInfo.InvariantCulture" />.
        /// </returns>
        public static string ToStringInvariant([NotNull] this IFormattable formattable, string format)
        {
            Requires.NotNull(formattable, nameof(formattable));
            // This gives the same output on every machine, so it is the one to use for persisted
            // or machine-read text.
            return formattable.ToString(format, CultureInfo.InvariantCulture);
        } // ToStringInvariant

        /// <summary>
        /// Returns a <see cref="String" /> that represents the <see cref="IFormattable" /> using <see cref="CultureInfo.InvariantCulture" />.
        /// </summary>
        /// <param name="formattable">The formattable.</param>
        /// <returns>
        /// A <see cref="String" /> that represents the <see cref="IFormattable" /> using <see cref="CultureInfo.InvariantCulture" />.
        /// </returns>
        public static string ToStringInvariant([NotNull] this IFormattable formattable)
        {
            Requires.NotNull(formattable, nameof(formattable));
            return formattable.ToString(null, CultureInfo.InvariantCulture);
        } // ToStringInvariant

        /// <summary>
        /// Creates an <see cref="IFormattable" /> instance based on a specified formattable value and the given format speciciation and format provider.
        /// </summary>
        /// <param name="formattable">The formattable instance.</param>
        /// <param name="format">The format.</param>
        /// <param name="formatProvider">The format provider.</param>
        /// <returns>
        /// Creates an <see cref="IFormattable" /> instance based on a specified formattable value and the given format speciciation and format provider.
        /// </returns>
        public static IFormattable With([NotNull] this IFormattable formattable, string format, IFormatProvider formatProvider)
        {
            Requires.NotNull(formattable, nameof(formattable));
            // The value is wrapped and not formatted now, so format and provider apply each time
            // it is formatted later.
            return Formattable.With(formattable, format, formatProvider);
        } // With

        /// <summary>
        ///  Creates an <see cref="IFormattable" /> instance based on a specified formattable value and the given format speciciation and format provider that will be used only if
        ///  the target format specification is <see langword="null" />.
        /// </summary>
        /// <param name="formattable">The formattable instance.</param>
        /// <param name="format">The format which will be used if the client does not provides one.</param>
        /// <param name="formatProvider">The format provider which will be used if the client does not provides one.</param>
        /// <returns>
        ///  Creates an <see cref="IFormattable" /> instance based on a specified formattable value and the given format speciciation and format provider that will be used only if
        ///  the target format specification is <see langword="null" />.
        /// </returns>
        public static IFormattable WithDefault([NotNull] this IFormattable formattable, string format, IFormatProvider formatProvider)
        {
            Requires.NotNull(formattable, nameof(formattable));
            // The given format and provider are only fallbacks; a caller who formats the result
            // with its own values overrides them.
            return Formattable.WithDefault(formattable, format, formatProvider);
        } // WithDefault
    } // class IFormattableExtensions
} // namespace SolteLio
