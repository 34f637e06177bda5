using System.Xml.Linq;

namespace SolteLio.Messaging.Modules.ResourceBinding.Protocol
{
    public class XResourceNames
    {
        /// <summary>
        /// Private namespace for resource records, separate from the binding namespace.
        /// </summary>
        public static readonly XNamespace Namespace = "urn:intrinsic:x:resource";
    }
}
