/*
 * Wraps an XML element whose child elements are the overriding elements themselves, with no
 * wrapper per item, so reading and writing go straight to the element's children.
 */
using System.Collections.Generic;
using System.Xml.Linq;
using SolteLio.Messaging;
using PostSharp.Extensibility;

namespace SolteLio.SafeZone.Core.Protocol
{
    /// <summary>
    /// XML elements to override in a SafeZone
    /// </summary>
    [HasInheritedAttribute(typeof(XFragmentValidateAttribute))]
    public class XSafeZoneOverrideElements : XFragment<XSafeZoneOverrideElements>
    {
        public static explicit operator XSafeZoneOverrideElements(XElement value)
        {
            return Cast(value);
        }

        public IEnumerable<XElement> OverridingElements
        {
            get => Element.Elements();
            // ReplaceAll removes every existing child node and attribute of the element before
            // adding the new sequence, so assignment replaces the set rather than merging into it.
            set => Element.ReplaceAll(value);
        }

        public static readonly XName XName = XSafeZoneNames.Namespace.GetName("elements");
    }
}
