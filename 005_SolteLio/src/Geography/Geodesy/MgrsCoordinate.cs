namespace SolteLio.Geography.Geodesy
{
    using System;
    using global::Geodesy;

    /// <summary>
    /// Military Grid Reference System (MGRS)
    ///
    /// As the MGRS is based upon the UTM grid projection, calculations here make use of
    /// the utm calculations rather than duplicating them.
    /// </summary>
    internal class MgrsCoordinate : UtmCoordinate
    {
        /// Grid3 column IDs.
        private static readonly string[] E100kLetters = { "ABCDEFGH", "JKLMNPQR", "STUVWXYZ" };

        /// Row letters for grid square IDs.
        private static readonly string[] N100kLetters = { "ABCDEFGHJKLMNPQRSTUV", "FGHJKLMNPQRSTUVABCDE" };

        public MgrsCoordinate(UtmCoordinate utmCoordinate)
            : this(utmCoordinate.Grid, utmCoordinate.X, utmCoordinate.Y)
        {
        }

        public MgrsCoordinate(UtmGrid grid, double easting, double northing)
            : base(grid, easting, northing)
        {
            // value of easting (m) for E col
            var x = (int)Math.Floor(easting / 1e5);
            // The column letter sets repeat every three zones. The easting in hundreds of
            // kilometres starts at 1, which is why x - 1 is used, so 350000 m in zone 1 gives 'C'.
            this.E100k = E100kLetters[(grid.Zone - 1) % 3][x - 1];
            // value of northing (m) for N row
            var y = (int)Math.Floor(northing / 1e5) % 20;
            // Even zones use a row alphabet offset by five letters.
            this.N100k = N100kLetters[(grid.Zone - 1) % 2][y];
        }

        public char E100k { get; }

        /// The 100km grid row letter identifies the Northings.
        public char N100k { get; }

        public override string ToString()
        {
            // Right(5) keeps the last five digits, meaning the metres inside the 100 km square.
            // For example, 350123 becomes 50123.
            return this.Grid + " " + this.E100k + this.N100k + " " + this.X.ToString("00000", System.Globalization.NumberFormatInfo.InvariantInfo).Right(5) + " " + this.Y.ToString("00000", System.Globalization.NumberFormatInfo.InvariantInfo).Right(5);
        }
    }
}
