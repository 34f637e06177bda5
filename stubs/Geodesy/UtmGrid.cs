// Stands in for the Geodesy package's UtmGrid: a UTM zone number with its latitude band letter.
using System.Globalization;

namespace Geodesy
{
    public class UtmGrid
    {
        public UtmGrid(int zone, char band)
        {
            Zone = zone;
            Band = band;
        }

        public int Zone { get; }

        public char Band { get; }

        public override string ToString() => Zone.ToString(CultureInfo.InvariantCulture) + Band;
    }
}
