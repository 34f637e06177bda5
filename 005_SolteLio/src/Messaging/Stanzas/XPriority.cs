/*
 * Typed view of the priority element, whose text is read and written as an integer and exposed as
 * a byte.
 */
using System.Xml.Linq;

using SolteLio.Xml.Linq;

namespace SolteLio.Messaging.Stanzas
{
    public class XPriority : XFragment<XPriority>
    {
        public static explicit operator XPriority(System.Xml.Linq.XElement value)
          => Cast(value);

        public static readonly System.Xml.Linq.XName XName = XStanzaNames.Namespace.GetName("priority");

        public byte Level
        {
            // A null element gives 0. Values outside 0–255 are cut down by the byte cast in an
            // unchecked context, so 300 reads as 44.
            get => (byte)((int?)Element).GetValueOrDefault();
            set => Element.SetValue((int)value);
        }
    }
}
