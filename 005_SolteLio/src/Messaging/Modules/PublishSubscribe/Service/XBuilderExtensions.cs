/*
 * Factory methods, reached through XFragment<T>.Build, that assemble pubsub fragments for item
 * retrieval, resume and suspend. Each fragment is returned bare or wrapped in a pubsub element.
 * The Request variants also wrap it in a query through the XQuery builder. Each call returns a
 * fresh object.
 */
using System;
using SolteLio.Messaging.Modules.PublishSubscribe.Protocol;
using SolteLio.Messaging.Modules.ResultSetManagement.Protocol;
using SolteLio.Messaging.Stanzas;
using SolteLio.Xml.Linq;

namespace SolteLio.Messaging.Modules.PublishSubscribe.Service
{
    public static class XBuilderExtensions
    {
        public static XPubsubItems GetItems(this XBuilder<XPubsubItems> builder, XStringId nodeId)
        {
            return new XPubsubItems { NodeId = nodeId };
        }

        /// <summary>
        /// With a null rsmSet the result holds only the items child; a supplied set adds paging
        /// controls beside it.
        /// </summary>
        public static XPubsub GetItems(this XBuilder<XPubsub> builder, XStringId nodeId, XRsmSet rsmSet = null)
        {
            return new XPubsubItems { NodeId = nodeId }.ToPubsub(rsmSet);
        }

        /// <summary>
        /// Retrieval goes out as a get query with no result-set; to and from are passed through and
        /// may be null.
        /// </summary>
        public static XQuery GetItemsRequest(this XBuilder<XPubsub> builder, XStringId nodeId, XId to = null, XId from = null)
        {
            return XFragment<XQuery>.Build.GetRequest(XFragment<XPubsub>.Build.GetItems(nodeId), to: to, from: from);
        }

        public static XPubsubResume ResumeEvents(this XBuilder<XPubsubResume> builder, XStringId nodeId, string version)
        {
            return new XPubsubResume
            {
                NodeId = nodeId,
                Version = version,
            };
        }

        public static XPubsub ResumeEvents(this XBuilder<XPubsub> builder, XStringId nodeId, string version)
        {
            return new XPubsubResume
            {
                NodeId = nodeId,
                Version = version,
            }.ToPubsub();
        }

        /// <summary>
        /// Returns an empty resume with no node, subid or version.
        /// </summary>
        public static XPubsubResume ResumeNotify(this XBuilder<XPubsubResume> builder)
        {
            return new XPubsubResume();
        }

        /// <summary>
        /// Unlike item retrieval, resume is wrapped by SetRequest rather than GetRequest.
        /// </summary>
        public static XQuery ResumeRequest(this XBuilder<XPubsub> builder, XStringId nodeId, string version, XId to = null, XId from = null)
        {
            return XFragment<XQuery>.Build.SetRequest(XFragment<XPubsub>.Build.ResumeEvents(nodeId, version), to: to, from: from);
        }

        public static XPubsubSuspend Suspend(this XBuilder<XPubsubSuspend> builder, XStringId nodeId)
        {
            return new XPubsubSuspend
            {
                NodeId = nodeId,
            };
        }
    }
}
