/*
 * Typed property keys under which binding stores, per stream, the bound resource id and whether
 * binding has completed.
 */
using System.Collections.Concurrent;

namespace SolteLio.Messaging.Modules.ResourceBinding.Protocol
{
    public static class BindProperties
    {
        public static readonly XProperty<XAccountResourceId> BoundId = new XProperty<XAccountResourceId>("XBind.BoundId");

        public static readonly XProperty<bool> IsNegotiated = new XProperty<bool>("XBind.IsNegotiated");
    }
}
