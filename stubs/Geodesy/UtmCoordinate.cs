// Stands in for the Geodesy package's UtmCoordinate: easting (X) and northing (Y) in metres within a UTM grid cell.
using System.Globalization;

namespace Geodesy
{
    public class UtmCoordinate
    {
        public UtmCoordinate(UtmGrid grid, double easting, double northing)
        {
            Grid = grid;
            X = easting;
            Y = northing;
        }

        public UtmGrid Grid { get; }

        public double X { get; }

        public double Y { get; }

        public override string ToString() => Grid + " " + X.ToString(CultureInfo.InvariantCulture) + " " + Y.ToString(CultureInfo.InvariantCulture);
    }
}
