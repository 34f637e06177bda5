/*
 * Holds a list of override entries for one server-local SafeZone, named by the safezone attribute.
 * Overrides are read and written as child elements through the base fragment helpers. Enumerating
 * the object yields the same sequence as Overrides, and Add appends one entry without rewriting
 * the entries already present.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using SolteLio.Messaging;
using SolteLio.SafeZone.Core.Protocol;
using PostSharp.Extensibility;

namespace SolteLio.SafeZone.Core.Protocol
{
    /// <summary>
    /// List of overrides to apply to a server's local SafeZones
    /// </summary>
    [HasInheritedAttribute(typeof(XFragmentValidateAttribute))]
    public class XSafeZoneOverrides : XFragment<XSafeZoneOverrides>, IEnumerable<XSafeZoneOverride>
    {
        public static explicit operator XSafeZoneOverrides(XElement value)
        {
            return Cast(value);
        }

        /// <summary>
        /// The SafeZone ID to apply the overrides to (for SafeZones on this server)
        /// </summary>
        public XServerId SafeZoneId
        {
            get => Get<XServerId>(SafeZoneIdName);
            set => Set(SafeZoneIdName, value);
        }

        /// <summary>
        /// The overrides to apply to a SafeZone
        /// </summary>
        public IEnumerable<XSafeZoneOverride> Overrides
        {
            get => GetAll<XSafeZoneOverride>();
            set => Set(value);
        }

        public void Add(XSafeZoneOverride value)
        {
            // A null override is silently ignored, so callers may pass optional values without
            // checking.
            if (value == null)
            {
                return;
            }

            // LastOrDefault walks every existing override to find the final one.
            var lastOverride = Overrides.LastOrDefault();
            if (lastOverride != null)
            {
                // Inserting directly after the last override keeps all override elements adjacent
                // and in call order, and leaves the earlier ones in place.
                lastOverride.Element.AddAfterSelf(value.Element);
            }
            else
            {
                // With no overrides yet, the property setter places the first element.
                Overrides = new[] { value };
            }
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        public IEnumerator<XSafeZoneOverride> GetEnumerator()
        {
            return Overrides.GetEnumerator();
        }

        private static readonly XName SafeZoneIdName = "safezone";
        public static readonly XName XName = XSafeZoneNames.Namespace.GetName("overrides");
    }
}
