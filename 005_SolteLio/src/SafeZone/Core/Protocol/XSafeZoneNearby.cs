using System;
using System.Collections;
using System.Collections.Generic;
using System.Xml.Linq;
using SolteLio.Messaging;
using SolteLio.Net;
using SolteLio.Xml.Linq;
using SolteLio.Messaging.Modules.Geography.Protocol;
using SolteLio.SafeZone.Core.Protocol;
using PostSharp.Extensibility;

namespace SolteLio.SafeZone.Core.Protocol
{
    /// <summary>
    /// Information about SafeZones near a location
    /// </summary>
    [HasInheritedAttribute(typeof(XFragmentValidateAttribute))]
    public class XSafeZoneNearby : XFragment<XSafeZoneNearby>, IEnumerable<XSafeZone>
    {
        public static explicit operator XSafeZoneNearby(XElement value)
        {
            return Cast(value);
        }

        /// <summary>
        /// The distance in miles if we were not given a distance filter
        /// </summary>
        public int? Distance
        {
            // Reads the attribute first and falls back to a child element of the same name, so
            // both encodings are accepted; null when neither is present.
            get => Get<int?>(DistanceName) ?? (int?)Element.Element(DistanceName);
            set => Set(DistanceName, value);
        }

        /// <summary>
        /// The domain of SafeZoneIds if not the local domain
        /// </summary>
        public DomainName DomainName
        {
            get => Get<DomainName>(DomainNameName);
            set => Set(DomainNameName, value);
        }

        /// <summary>
        /// Latitude of the location
        /// </summary>
        public double? Latitude
        {
            // Same attribute-then-child-element fallback as Distance, so a latitude sent in either
            // form is read.
            get => Get<double?>(LatitudeName) ?? (double?)Element.Element(LatitudeName);
            set => Set(LatitudeName, value);
        }

        /// <summary>
        /// Longitude of the location
        /// </summary>
        public double? Longitude
        {
            // Same attribute-then-child-element fallback as Latitude.
            get => Get<double?>(LongitudeName) ?? (double?)Element.Element(LongitudeName);
            set => Set(LongitudeName, value);
        }

        /// <summary>
        /// The SafeZones nearby the location
        /// </summary>
        public XSafeZones SafeZones
        {
            get => Get<XSafeZones>();
            // Replaces any existing child with the same name instead of adding a second list.
            set => Element.Replace(XSafeZones.XName, value);
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        public IEnumerator<XSafeZone> GetEnumerator()
        {
            // Enumerating the nearby result enumerates its SafeZones list, so foreach works
            // directly on this fragment.
            var safeZones = SafeZones;
            if (safeZones == null)
                return ((IEnumerable<XSafeZone>)Array.Empty<XSafeZone>()).GetEnumerator();
            return safeZones.GetEnumerator();
        }

        private static readonly XName DistanceName = "dist";
        private static readonly XName DomainNameName = "domain";
        private static readonly XName LatitudeName = "lat";
        private static readonly XName LongitudeName = "lon";
        /// <summary>
        /// Only the root element is namespaced; the attribute names above are unqualified.
        /// </summary>
        public static readonly XName XName = XSafeZoneNames.Namespace.GetName("nearby");
    }
}
