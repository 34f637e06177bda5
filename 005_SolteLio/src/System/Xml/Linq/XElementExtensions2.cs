using System.Collections.Generic;

namespace System.Xml.Linq
{
    public static class XElementExtensions2
    {
        /// <summary>
        /// Sets the value on the child element or removes the element if the value is null.
        /// </summary>
        /// <param name="element">The element.</param>
        /// <param name="name">The name.</param>
        /// <param name="value">The value.</param>
        public static void SetElementValue2([NotNull] this XElement element, [NotNull] XName name, object value)
        {
            // Only the first child with this name is affected. Any later duplicates are left as
            // they are.
            XElement childElement = element.Element(name);

            // A null value removes the child element instead of writing an empty element, so
            // absence means null.
            if (value == null)
            {
                if (childElement != null)
                    childElement.Remove();
            }
            else
            {
                // An existing child is updated in place, which keeps its attributes and its
                // position.
                if (childElement != null)
                    childElement.SetValue(value);
                else
                    element.Add(new XElement(name, value));
            }
        }
    }
}
