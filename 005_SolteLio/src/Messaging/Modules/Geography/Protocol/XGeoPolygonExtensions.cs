using System.Linq;
using SolteLio.Geography;

namespace SolteLio.Messaging.Modules.Geography.Protocol
{
    public static class XGeoPolygonExtensions
    {
        /// <summary>
        /// The polygon of the corners that carry both a latitude and a longitude.
        /// </summary>
        public static GeoPolygon ToPolygon(this XGeoPolygon polygon)
        {
            return new GeoPolygon(polygon.Coordinates
                .Where(x => x.Latitude.HasValue && x.Longitude.HasValue)
                .Select(x => new GeoCoordinates2D(x.Latitude.Value, x.Longitude.Value))
                .ToArray());
        }
    }
}
