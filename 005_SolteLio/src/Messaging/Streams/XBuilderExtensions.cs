/*
 * Builds protocol tags in the "stream" group: "ip" for a remote address, given as an IPAddress or
 * as a string, and "id" for a stream identifier. Each method creates its tag through
 * XFragment<XTag>.Build and returns it.
 */
using System.Net;
using SolteLio.Annotations;
using SolteLio.Messaging.Modules.Tags.Protocol;

namespace SolteLio.Messaging.Streams {
    public static class XBuilderExtensions {
        public static XTag IPAddressTag(this XBuilder<XTag> builder, [NotNull] IPAddress value) {
            var tag = XFragment<XTag>.Build.Tag("stream", "ip", ToString(value));
            return tag;
        }

        public static XTag IPAddressTag(this XBuilder<XTag> builder, [NotNull] string value) {
            var tag = XFragment<XTag>.Build.Tag("stream", "ip", value);
            return tag;
        }

        public static XTag StreamIdTag(this XBuilder<XTag> builder, [NotNull] string value) {
            var tag = XFragment<XTag>.Build.Tag("stream", "id", value);
            return tag;
        }

        /// <summary>
        /// An IPv4 address mapped into IPv6 is written in plain dotted IPv4 form, so an IPv4 client
        /// yields the same tag text whether the socket reports IPv4 or IPv6. Any other address
        /// keeps its default text form.
        /// </summary>
        private static string ToString(IPAddress value) {
            if (value.IsIPv4MappedToIPv6) {
                return value.MapToIPv4()
                    .ToString();
            }

            return value.ToString();
        }
    }
}
