using System.Xml.Linq;
using SolteLio.Geography;

namespace SolteLio.Messaging.Modules.Geography.Protocol
{
    /// <summary>
    /// One point of a shape on the earth, in degrees (WGS 84).
    /// </summary>
    /// <example>
    /// <c>&lt;coordinates xmlns='urn:soltelio:x:geography' lat='45.4215' lon='-75.6972'/&gt;</c>
    /// </example>
    public class XGeoCoordinates : XFragment<XGeoCoordinates>
    {
        private static readonly XName LatitudeName = "lat";
        private static readonly XName LongitudeName = "lon";

        public static readonly XName XName = XGeoNames.Namespace.GetName("coordinates");

        public static explicit operator XGeoCoordinates(XElement value)
        {
            return Cast(value);
        }

        /// <summary>
        /// The latitude; null when the attribute is absent.
        /// </summary>
        public double? Latitude
        {
            get => Get<double?>(LatitudeName);
            set => Set(LatitudeName, value);
        }

        /// <summary>
        /// The longitude; null when the attribute is absent.
        /// </summary>
        public double? Longitude
        {
            get => Get<double?>(LongitudeName);
            set => Set(LongitudeName, value);
        }

        /// <summary>
        /// The point as plain coordinates; both values must be present.
        /// </summary>
        public GeoCoordinates2D ToCoordinates2D()
        {
            return new GeoCoordinates2D(Latitude.Value, Longitude.Value);
        }

        /// <summary>
        /// Both values must be present and within their ranges.
        /// </summary>
        public override void ArgumentValidate(string context)
        {
            Argument.IsInsideInclusiveBounds(nameof(Latitude), Argument.IsNotNull(nameof(Latitude), Latitude).Value, -90.0, 90.0);
            Argument.IsInsideInclusiveBounds(nameof(Longitude), Argument.IsNotNull(nameof(Longitude), Longitude).Value, -180.0, 180.0);
        }
    }
}
