/*
 * Builds XTag instances from raw text or from namespace, name and value parts; nothing is
 * validated.
 */
namespace SolteLio.Messaging.Modules.Tags.Protocol
{
    public static class XBuilderExtensions
    {
        public static XTag Tag(this XBuilder<XTag> builder, string value)
        {
            return new XTag
            {
                Tag = value
            };
        }

        public static XTag Tag(this XBuilder<XTag> builder, string ns, string name, string value)
        {
            // ns "a", name "b" and value "c" give "a:b=c" with no operator prefix; null parts add
            // no text.
            return new XTag
            {
                Tag = ns + ":" + name + "=" + value
            };
        }

        /// <summary>
        /// An id value is written as its text.
        /// </summary>
        public static XTag Tag(this XBuilder<XTag> builder, string ns, string name, XStringId value)
        {
            // The id goes through its explicit string cast first.
            return Tag(builder, ns, name, (string)value);
        }
    }
}
