/*
 * Helpers that create task messages. New starts a task with a freshly created string id.
 * ReportProgress fills a progress message for an existing task id.
 */
namespace SolteLio.Messaging.Modules.Tasks.Protocol
{
    using SolteLio.Messaging.Stanzas;

    using PostSharp.Patterns.Contracts;

    public static class XBuilderExtensions
    {
        /// <summary>
        /// The builder argument is not read and only anchors the extension; canBeCanceled stays
        /// null when omitted.
        /// </summary>
        public static XTask New(
            [NotNull] this XBuilder<XTask> builder, XId owner, System.Xml.Linq.XElement parameters,
            bool? canBeCanceled = null)
        {
            return new XTask
            {
                Id = new XStringId(),
                OwnerId = owner,
                ParametersOrResult = parameters,
                CanBeCanceled = canBeCanceled
            };
        }

        public static XTaskProgress ReportProgress(
            [NotNull] this XBuilder<XTaskProgress> builder, XStringId id, string status = null, XStanzaError error = null,
            int? percent = null, long? count = null)
        {
            // Optional arguments left out are passed through as null to the matching properties.
            return new XTaskProgress
            {
                Id = id,
                Status = status,
                Percent = percent,
                Count = count,
                Error = error
            };
        }
    }
}
