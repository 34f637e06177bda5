/*
 * Holds the XML namespace that qualifies the hosting protocol's element names.
 */
using System.Xml.Linq;

namespace SolteLio.Messaging.Modules.Hosting.Protocol
{
    public static class XHostNames
    {
        public static readonly XNamespace Namespace = "urn:intrinsic:x:hosting";
    }
}
