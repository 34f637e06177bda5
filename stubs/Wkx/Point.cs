// Stands in for the Wkx package's Point: X is the longitude and Y the latitude in geographic data.
namespace Wkx
{
    public class Point : Geometry
    {
        public Point(double x, double y)
        {
            X = x;
            Y = y;
        }

        public double X { get; }

        public double Y { get; }
    }
}
