/*
 * Adds overloads to IPubsubClient that take plain service and node ids. Each builds the matching
 * pubsub fragment through the XBuilder extensions and then delegates to the client method that
 * takes that fragment.
 */
using System.Threading.Tasks;
using SolteLio.Collections.Generic;
using SolteLio.Messaging.Modules.PublishSubscribe.Protocol;
using SolteLio.Threading.Tasks;
using SolteLio.Xml.Linq;
using PostSharp.Patterns.Contracts;

namespace SolteLio.Messaging.Modules.PublishSubscribe.Service
{
    public static class IPubsubClientExtensions
    {
        public const int DefaultItemsMaxPageCount = 100;

        /// <summary>
        /// Limit receives maxPageCount, 100 by default; the GreaterThan(0) contract rejects zero or
        /// negative values.
        /// </summary>
        public static IPageable<XPubsubItem> GetItems([NotNull] this IPubsubClient client, [NotNull] XServerId serviceId, [NotNull] XStringId nodeId, [GreaterThan(0)] int maxPageCount = DefaultItemsMaxPageCount)
        {
            return client
                .GetItems(serviceId, XFragment<XPubsubItems>.Build.GetItems(nodeId))
                .Limit(maxPageCount)
                ;
        }

        /// <summary>
        /// The NotEmpty contract rejects an empty version.
        /// </summary>
        public static Task ResumeEventsAsync([NotNull] this IPubsubClient client, [NotNull] XServerId serviceId, [NotNull] XStringId nodeId, [NotEmpty] string version, AsyncOptions asyncOptions)
        {
            return client.ResumeEventsAsync(serviceId, XFragment<XPubsubResume>.Build.ResumeEvents(nodeId, version), asyncOptions);
        }

        /// <summary>
        /// Takes no service or node: it sends a resume fragment with no attributes set.
        /// </summary>
        public static Task ResumeNotifyAsync([NotNull] this IPubsubClient client, AsyncOptions asyncOptions)
        {
            return client.ResumeNotifyAsync(XFragment<XPubsubResume>.Build.ResumeNotify(), asyncOptions);
        }

        public static Task SuspendEventsAsync([NotNull] this IPubsubClient client, [NotNull] XServerId serviceId, [NotNull] XStringId nodeId, AsyncOptions asyncOptions)
        {
            return client.SuspendEventsAsync(serviceId, XFragment<XPubsubSuspend>.Build.Suspend(nodeId), asyncOptions);
        }
    }
}
