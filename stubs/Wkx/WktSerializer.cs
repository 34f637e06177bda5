// Stands in for the Wkx package's WktSerializer: reads POINT and POLYGON well-known text (OGC simple features).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace Wkx
{
    public class WktSerializer
    {
        /// <summary>Throws FormatException for malformed text or other geometry types.</summary>
        public Geometry Deserialize(string value)
        {
            var text = value.Trim();
            var open = text.IndexOf('(');
            // Text with no parenthesis, such as POINT EMPTY, throws here, while Wkx reads it as an
            // empty geometry.
            if (open < 0 || !text.EndsWith(")", StringComparison.Ordinal))
                throw new FormatException("Invalid WKT: " + value);
            var type = text.Substring(0, open).Trim().ToUpperInvariant();
            var body = text.Substring(open + 1, text.Length - open - 2).Trim();
            switch (type)
            {
                case "POINT":
                    return ReadPoints(body).Single();
                case "POLYGON":
                    var polygon = new Polygon();
                    // Only the first ring is kept, so holes are dropped; Wkx puts them in the
                    // polygon's InteriorRings.
                    polygon.ExteriorRing.AddRange(ReadRings(body)[0]);
                    return polygon;
                default:
                    throw new FormatException("Unsupported WKT geometry: " + type);
            }
        }

        private static List<List<Point>> ReadRings(string body)
        {
            var rings = new List<List<Point>>();
            var index = 0;
            while (index < body.Length)
            {
                var open = body.IndexOf('(', index);
                if (open < 0)
                    break;
                var close = body.IndexOf(')', open);
                if (close < 0)
                    throw new FormatException("Invalid WKT ring.");
                rings.Add(ReadPoints(body.Substring(open + 1, close - open - 1)));
                index = close + 1;
            }
            if (rings.Count == 0)
                throw new FormatException("WKT polygon has no ring.");
            return rings;
        }

        private static List<Point> ReadPoints(string text)
        {
            return text.Split(',').Select(x =>
            {
                var parts = x.Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
                if (parts.Length < 2)
                    throw new FormatException("Invalid WKT coordinate: " + x);
                return new Point(double.Parse(parts[0], CultureInfo.InvariantCulture), double.Parse(parts[1], CultureInfo.InvariantCulture));
            }).ToList();
        }
    }
}
