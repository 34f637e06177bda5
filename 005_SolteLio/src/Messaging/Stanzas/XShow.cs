/*
 * Typed view of the show element, holding its text as State. Assigning null empties the element,
 * and reading an empty element gives an empty string.
 */
using System.Xml.Linq;

using SolteLio.Xml.Linq;

namespace SolteLio.Messaging.Stanzas
{
  public class XShow : XFragment<XShow>
  {
    public static explicit operator XShow(System.Xml.Linq.XElement value)
      => Cast(value);

    public static readonly XName XName = XStanzaNames.Namespace.GetName("show");

    public string State
    {
      get => Element.Value;
      set
      {
        if (value == null)
          Element.RemoveNodes();
        else
          Element.Value = value;
      }
    }
  }
}
