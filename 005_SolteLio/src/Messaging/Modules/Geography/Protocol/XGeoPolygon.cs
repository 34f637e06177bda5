using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using SolteLio.Geography;

namespace SolteLio.Messaging.Modules.Geography.Protocol
{
    /// <summary>
    /// A closed area on the earth given by its corners in order.
    /// </summary>
    /// <example>
    /// <c>
    /// &lt;polygon xmlns='urn:soltelio:x:geography'&gt;
    ///     &lt;coordinates lat='45.0' lon='-75.0'/&gt;
    ///     &lt;coordinates lat='45.0' lon='-74.0'/&gt;
    ///     &lt;coordinates lat='46.0' lon='-74.0'/&gt;
    /// &lt;/polygon&gt;
    /// </c>
    /// </example>
    public class XGeoPolygon : XFragment<XGeoPolygon>
    {
        public static readonly XName XName = XGeoNames.Namespace.GetName("polygon");

        public static explicit operator XGeoPolygon(XElement value)
        {
            return Cast(value);
        }

        /// <summary>
        /// The corners, in order.
        /// </summary>
        public IEnumerable<XGeoCoordinates> Coordinates
        {
            get => GetAll<XGeoCoordinates>();
            set => Set(value);
        }

        /// <summary>
        /// The polygon of the corners that carry both a latitude and a longitude. It is made once and
        /// kept with the element until the element or its content changes.
        /// </summary>
        public GeoPolygon ToPolygon()
        {
            var cached = Element.Annotation<CachedGeoPolygon>();
            if (cached == null)
            {
                cached = new CachedGeoPolygon(Element, new GeoPolygon(Coordinates
                    .Where(x => x.Latitude.HasValue && x.Longitude.HasValue)
                    .Select(x => new GeoCoordinates2D(x.Latitude.Value, x.Longitude.Value))
                    .ToArray()));
            }
            return cached.Polygon;
        }

        /// <summary>
        /// Takes over the polygon <paramref name="source"/> has made, for a copy of the same corners
        /// (a deep clone copies the XML only); nothing is taken when the source has made none.
        /// </summary>
        public void CopyCachedGeoPolygonFrom(XGeoPolygon source)
        {
            var cached = source?.Element.Annotation<CachedGeoPolygon>();
            if (cached != null && Element.Annotation<CachedGeoPolygon>() == null)
            {
                new CachedGeoPolygon(Element, cached.Polygon);
            }
        }

        /// <summary>
        /// Every corner must be valid.
        /// </summary>
        public override void ArgumentValidate(string context)
        {
            Argument.IsValid<XGeoCoordinates>(context, nameof(Coordinates), Coordinates);
        }
    
        /// <summary>
        /// The polygon kept as an annotation of the element; any change of the element drops it.
        /// </summary>
        private sealed class CachedGeoPolygon
        {
            private readonly XElement _element;

            public CachedGeoPolygon(XElement element, GeoPolygon polygon)
            {
                _element = element;
                Polygon = polygon;
                element.AddAnnotation(this);
                element.Changed += OnChanged;
            }

            public GeoPolygon Polygon { get; }

            private void OnChanged(object sender, XObjectChangeEventArgs e)
            {
                _element.Changed -= OnChanged;
                _element.RemoveAnnotations<CachedGeoPolygon>();
            }
        }
    }
}
