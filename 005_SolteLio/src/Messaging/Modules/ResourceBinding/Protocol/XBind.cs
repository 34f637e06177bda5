/*
 * Wraps the bind element of the xmpp-bind namespace, exposing its jid child as a typed id and its
 * resource child as text; the explicit cast lets a plain XElement be read as a bind element.
 */
using System.Xml.Linq;

namespace SolteLio.Messaging.Modules.ResourceBinding.Protocol
{
    public class XBind : XFragment<XBind>
    {
        public static explicit operator XBind(XElement value) => Cast(value);

        static readonly XName IdName = XBindNames.Namespace.GetName("jid");
        static readonly XName ResourceName = XBindNames.Namespace.GetName("resource");

        public static readonly XName XName = XBindNames.Namespace.GetName("bind");

        public XId Id
        {
            get => this.GetElem<XId>(IdName);
            set => Element.SetElementValue2(IdName, value);
        }

        public string Resource
        {
            get => this.GetElem<string>(ResourceName);
            set => Element.SetElementValue2(ResourceName, value);
        }
    }
}
