/*
 * Namespace used by the task element names.
 */
namespace SolteLio.Messaging.Modules.Tasks.Protocol
{
    using System.Xml.Linq;

    public static class XTaskNames
    {
        public static readonly XNamespace Namespace = "urn:intrinsic:x:tasks";
    }
}
