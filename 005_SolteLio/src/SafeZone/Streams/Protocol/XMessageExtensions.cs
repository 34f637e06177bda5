using SolteLio.Messaging.Stanzas;
using PostSharp.Patterns.Contracts;
using System.Linq;
using System.Xml.Linq;

namespace SolteLio.SafeZone.Streams.Protocol
{
    /// <summary>
    /// Provides extensions methods for working with SafeZone stream messages.
    /// </summary>
    public static class XMessageExtensions
    {
        /// <summary>
        /// Gets the stream changeset from the given message.
        /// </summary>
        public static XSafeZoneStreamChangeset GetStreamChangeset([NotNull] this XMessage message)
        {
            // Only the first changeset element is read; any further changeset elements in the same
            // message are ignored. Yields null when none is present.
            var changeset = (XSafeZoneStreamChangeset)message
                .OtherElements
                .FirstOrDefault(x => x.Name == XSafeZoneStreamChangeset.XName);

            return changeset;
        }

        /// <summary>
        /// Determines whether the message has a stream changeset.
        /// </summary>
        public static bool HasStreamChangeset([NotNull] this XMessage message)
        {
            // This does the same element lookup and cast as reading the changeset, so callers that
            // need the value should call that directly rather than check first.
            var hasChangeset = message.GetStreamChangeset() != null;

            return hasChangeset;
        }
    }
}
