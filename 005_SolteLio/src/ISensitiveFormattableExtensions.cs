using System;

namespace SolteLio
{
    /// <summary>
    /// Provides extensions to the <see cref="ISensitiveFormattable"/> interface.
    /// </summary>
    public static class ISensitiveFormattableExtensions
    {
        /// <summary>
        /// Returns a <see cref="IFormattable"/> instance representing the specified formattable instance with a fixed sensitivity.
        /// </summary>
        /// <param name="formattable">The formattable instance.</param>
        /// <param name="sensitivity">The formatting sensitivity.</param>
        /// <returns>A <see cref="IFormattable"/> instance representing the specified formattable instance with a fixed sensitivity.</returns>
        public static IFormattable Redact(this ISensitiveFormattable formattable, InformationSensitivity sensitivity)
        {
            // The wrapper keeps a reference to the instance and not a rendered string, so later
            // changes to it still show when it is formatted.
            return new RedactedFormattable(formattable, sensitivity);
        } // Redact

        private class RedactedFormattable : Formattable
        {
            public RedactedFormattable(ISensitiveFormattable formattable, InformationSensitivity sensitivity)
            {
                _formattable = formattable;
                _sensitivity = sensitivity;
            } // RedactedFormattable

            /// <summary>
            /// Formats the wrapped instance using the fixed sensitivity.
            /// </summary>
            /// <param name="format">The format.</param>
            /// <param name="formatProvider">The format provider.</param>
            public override string ToString(string format, IFormatProvider formatProvider)
            {
                // Whatever format and provider the caller passes are honoured, but the sensitivity
                // is always the one fixed at construction.
                return _formattable.ToString(format, formatProvider, _sensitivity);
            } // ToString

            private readonly ISensitiveFormattable _formattable;
            private readonly InformationSensitivity _sensitivity;
        }
    } // ISensitiveFormattableExtensions
} // namespace SolteLio
