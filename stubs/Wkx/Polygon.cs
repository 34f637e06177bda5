// Stands in for the Wkx package's Polygon: its exterior ring.
using System.Collections.Generic;

namespace Wkx
{
    public class Polygon : Geometry
    {
        public List<Point> ExteriorRing { get; } = new List<Point>();
    }
}
