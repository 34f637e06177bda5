/*
 * Models the keepalive element. Interval is read and written as a namespaced child element, while
 * Min and Max use unnamespaced names through the base Get and Set. The builder extensions turn a
 * TimeSpan into whole seconds and wrap the element in a query request, which is what
 * KeepaliveInitiator sends.
 */
using System;
using System.Xml.Linq;
using SolteLio.Messaging.Stanzas;
using SolteLio.Annotations;
using SolteLio.Xml.Linq;

namespace SolteLio.Messaging.Modules.WhitespaceKeepalives.Protocol
{
    [PublicAPI]
    public class XKeepalive : XFragment<XKeepalive>
    {
        private static readonly XName IntervalName = XKeepaliveNames.Namespace.GetName("interval");
        private static readonly XName MaxName = "max";
        private static readonly XName MinName = "min";

        public static readonly XName XName = XKeepaliveNames.Namespace.GetName("keepalive");

        public static explicit operator XKeepalive([NotNull] XElement value)
        {
            return Cast(value);
        }

        public int? Interval
        {
            get { return GetElem<int?>(IntervalName); }
            set { Element.SetElementValue2(IntervalName, value); }
        }

        public int? Max
        {
            get { return Get<int?>(MaxName); }
            set { Set(MaxName, value); }
        }

        public int? Min
        {
            get { return Get<int?>(MinName); }
            set { Set(MinName, value); }
        }
    }

    [PublicAPI]
    public static class XBuilderExtensions
    {
        [NotNull]
        public static XKeepalive Keepalive([NotNull] this XBuilder<XKeepalive> builder, TimeSpan? interval)
        {
            // A null interval leaves Interval null; otherwise seconds are truncated, so 45.8
            // seconds becomes 45.
            return new XKeepalive {Interval = interval == null ? (int?) null : (int) interval.Value.TotalSeconds};
        }

        [NotNull]
        public static XQuery Request(
            [NotNull] this XBuilder<XKeepalive> builder, TimeSpan? interval, XId to = null, XId from = null)
        {
            // to and from default to null and are passed unchanged to the query builder.
            return XQuery.Build.SetRequest(builder.Keepalive(interval), to, from);
        }
    }
}
