/*
 * Holds the XML namespace under which clustering protocol element names are created.
 */
using System.Xml.Linq;
using SolteLio.Annotations;

namespace SolteLio.Messaging.Modules.Clustering.Protocol
{
    public static class XClusterNames
    {
        [NotNull]
        public static readonly XNamespace Namespace = "urn:intrinsic:x:clustering";
    }
}
