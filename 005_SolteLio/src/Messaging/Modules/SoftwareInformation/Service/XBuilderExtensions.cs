using SolteLio.Messaging.Modules.SoftwareInformation.Protocol;
using SolteLio.Messaging.Stanzas;

namespace SolteLio.Messaging.Modules.SoftwareInformation.Service
{
    /// <summary>
    /// Extension methods for fragment builders providing software info fragments.
    /// </summary>
    public static class XBuilderExtensions
    {
        /// <summary>
        /// Creates a query fragment containing a request to publish the software information.
        /// </summary>
        /// <param name="builder">Builder to use.</param>
        /// <param name="softwareInfo">List of software information.</param>
        /// <param name="to">Who the stanza should be sent to.</param>
        /// <param name="from">Who the message is being sent by.</param>
        /// <returns>A query fragment.</returns>
        public static XQuery PublishRequest(this XBuilder<XSoftwareInfo> builder, XSoftwareInfo softwareInfo, XId to = null, XId from = null)
        {
            // The builder argument is used only to select this extension; the query is built from
            // the static builder, and to and from are passed through unchanged.
            return XQuery.Build.SetRequest(softwareInfo, to, from);
        }
    }
}
