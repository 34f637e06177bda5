/*
 * Wraps a pubsub payload element and exposes its single typed child of type T read-only through
 * Content, which may be null.
 */
using System.Xml.Linq;
using SolteLio.Annotations;
using SolteLio.Xml.Linq;

namespace SolteLio.Messaging.Modules.PublishSubscribe.Protocol
{
    public class XPubsubPayload<T> : XFragment<XPubsubPayload<T>>
        where T : XFragment<T>, new()
    {
        [NotNull]
        public new static readonly XName XName = XPubsubNames.Namespace.GetName("payload");

        public static explicit operator XPubsubPayload<T>([NotNull] XElement value)
        {
            return Cast(value);
        }

        [CanBeNull]
        public T Content { get { return Get<T>(); } }
    }
}
