/*
 * Typed wrapper for the framing element that carries a batch of stream elements. Elements returns
 * its direct children and writes new ones through Set.
 */
using System.Collections.Generic;
using System.Xml.Linq;

namespace SolteLio.Messaging.Streams.WebSockets
{
    public class XWebSocketFrame : XFragment<XWebSocketFrame>
    {
        public static readonly XName XName = XWebSocketNames.Namespace.GetName("frame");

        public static explicit operator XWebSocketFrame(XElement value)
        {
            return Cast(value);
        }

        public new IEnumerable<XElement> Elements
        {
            get => Element.Elements();
            set => Set(value);
        }
    }
}
