using SolteLio.Annotations;
using SolteLio.Messaging.Modules.Clustering.Protocol;
using SolteLio.Messaging.Stanzas;

namespace SolteLio.Messaging.Modules.Clustering.Service
{
    /// <summary>
    /// Builders for the query that asks for the current node.
    /// </summary>
    public static class XBuilderExtensions
    {
        /// <summary>
        ///     Prepares <see cref="XClusterNode" /> to query for the Node of the current Service
        /// </summary>
        public static XClusterNode Current(this XBuilder<XClusterNode> builder, [CanBeNull] XId to = null,
            [CanBeNull] XId from = null) => new XClusterNode();

        /// <summary>
        ///     Prepares <see cref="XQuery" /> to query for the Node of the current Service
        /// </summary>
        public static XQuery CurrentRequest(this XBuilder<XClusterNode> builder, [CanBeNull] XId to = null,
            [CanBeNull] XId from = null) =>
            XQuery.Build.GetRequest(builder.Current(), to, from);
    }
}
