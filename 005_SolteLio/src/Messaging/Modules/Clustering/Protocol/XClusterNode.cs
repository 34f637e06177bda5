/*
 * Wraps a clustering node element with the cast and fragment machinery, exposing a single
 * identifier that is stored and read under the name "id".
 */
using System.Xml.Linq;
using SolteLio.Annotations;

namespace SolteLio.Messaging.Modules.Clustering.Protocol
{
    public class XClusterNode : XFragment<XClusterNode>
    {
        public static explicit operator XClusterNode(XElement value)
        {
            return Cast(value);
        }

        [CanBeNull]
        public XId Id
        {
            get => Get<XId>(IdName);
            set => Set(IdName, value);
        }

        private static readonly XName IdName = "id";

        /// <summary>
        /// Qualified element name, built in the clustering namespace.
        /// </summary>
        [NotNull]
        public static readonly XName XName = XClusterNames.Namespace.GetName("node");
    }
}
