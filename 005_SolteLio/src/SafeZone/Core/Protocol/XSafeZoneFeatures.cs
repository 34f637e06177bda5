/*
 * Wraps a features element as an enumerable of its feature children. Features re-queries the
 * children on every access, so enumeration, lookup and Add always see the element's current
 * contents. Add inserts in document order, and Feature finds a child by name.
 */
namespace SolteLio.SafeZone.Core.Protocol
{
    using SolteLio.Messaging;
    using PostSharp.Patterns.Contracts;
    using System.Collections;
    using System.Collections.Generic;
    using System.Linq;
    using System.Xml.Linq;

    public class XSafeZoneFeatures : XFragment<XSafeZoneFeatures>, IEnumerable<XSafeZoneFeature>
    {
        public static readonly XName XName = XSafeZoneNames.Namespace.GetName("features");

        private static readonly XName SafeZoneIdName = "safezone";

        public static explicit operator XSafeZoneFeatures(XElement value)
        {
            return Cast(value);
        }

        /// <summary>
        /// Get/Set the SafeZone ID attribute.
        /// </summary>
        public XServerId SafeZoneId
        {
            get { return Get<XServerId>(SafeZoneIdName); }
            set { Set(SafeZoneIdName, value); }
        }

        /// <summary>
        /// Get all features contained in this features element.
        /// </summary>
        public IEnumerable<XSafeZoneFeature> Features
        {
            get { return GetAll<XSafeZoneFeature>(); }
            set { Set(value); }
        }

        /// <summary>
        /// A null value is ignored. Otherwise the new element is inserted directly after the last
        /// existing feature, which keeps the existing children in order.
        /// </summary>
        public void Add(XSafeZoneFeature value)
        {
            if (value == null)
            {
                return;
            }

            var last = Features.LastOrDefault();
            if(last != null)
            {
                last.Element.AddAfterSelf((XElement)value);
            }
            else
            {
                // With no existing features there is nothing to insert after, so the collection is
                // set to a one-item array instead.
                Features = new[] { value };
            }
        }

        /// <summary>
        /// Returns the first feature whose Name equals the given name, or null when none matches;
        /// later duplicates are never returned.
        /// </summary>
        public XSafeZoneFeature Feature([NotNull] XStringId name)
        {
            var feature = Features.FirstOrDefault(x => x.Name == name);
            return(feature);
        }

        System.Collections.IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        /// <summary>
        /// Each call enumerates a fresh query of the child features rather than a stored list.
        /// </summary>
        public IEnumerator<XSafeZoneFeature> GetEnumerator()
        {
            return Features.GetEnumerator();
        }
    }
}
