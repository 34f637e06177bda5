/*
 * Builds a query request wrapping a new bind element with the given resource, optionally addressed
 * with to and from.
 */
using SolteLio.Messaging.Stanzas;

namespace SolteLio.Messaging.Modules.ResourceBinding.Protocol
{
    public static class XBuilderExtensions
    {
        public static XQuery Request(this XBuilder<XBind> builder, string resource, XId to = null, XId from = null) => XQuery.Build.SetRequest(new XBind(){Resource = resource}, to, from);
    }
}
