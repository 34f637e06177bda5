/*
 * Holds a non-null CultureInfo that can be attached as an annotation, tying a culture to a stream.
 */
using System.Globalization;
using SolteLio.Validation;

namespace SolteLio.Messaging.Stanzas
{
    public sealed class StreamCultureAnnotation
    {
        public StreamCultureAnnotation([NotNull]CultureInfo culture)
        {
            Validate.Argument.IsNotNull(culture);

            Culture = culture;
        }

        public CultureInfo Culture { get; }
    }
}
