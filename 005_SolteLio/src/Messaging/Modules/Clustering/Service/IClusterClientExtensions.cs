/*
 * Adds a shortcut on cluster clients for asking which node the current service runs on.
 */
using System.Threading.Tasks;
using SolteLio.Annotations;
using SolteLio.Messaging.Modules.Clustering.Protocol;
using SolteLio.Threading.Tasks;

namespace SolteLio.Messaging.Modules.Clustering.Service
{
    public static class IClusterClientExtensions
    {
        /// <summary>
        ///     Gets the current node.
        /// </summary>
        public static Task<XClusterNode> GetCurrentNodeAsync(
            [NotNull] this IClusterClient client, AsyncOptions asyncOptions)
        {
            // The request is a node with no id set, because Current always creates it empty.
            return client.GetNodeAsync(XClusterNode.Build.Current(), asyncOptions);
        }
    }
}
