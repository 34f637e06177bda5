/*
 * Holds the XML namespace for tag element names.
 */
namespace SolteLio.Messaging.Modules.Tags.Protocol
{
    using System.Xml.Linq;

    public static class XTagNames
    {
        public static readonly XNamespace Namespace = "urn:intrinsic:x:tags";
    }
}
