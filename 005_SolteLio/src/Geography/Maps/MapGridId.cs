namespace SolteLio.Geography.Maps
{
    using System;
    using System.Globalization;

    /// <summary>
    /// Identifies one cell of the map grid: the tile <see cref="X"/>, <see cref="Y"/> at zoom level
    /// <see cref="Z"/>, written as "z/x/y" like a map tile path.
    /// </summary>
    public readonly struct MapGridId : IEquatable<MapGridId>
    {
        public MapGridId(int z, int x, int y)
        {
            Z = z;
            X = x;
            Y = y;
        }

        public int Z { get; }

        public int X { get; }

        public int Y { get; }

        /// <exception cref="FormatException">The text is not three whole numbers "z/x/y".</exception>
        public static explicit operator MapGridId(string value)
        {
            var parts = (value ?? throw new ArgumentNullException(nameof(value))).Split('/');
            if (parts.Length != 3 ||
                !int.TryParse(parts[0], NumberStyles.None, CultureInfo.InvariantCulture, out var z) ||
                !int.TryParse(parts[1], NumberStyles.None, CultureInfo.InvariantCulture, out var x) ||
                !int.TryParse(parts[2], NumberStyles.None, CultureInfo.InvariantCulture, out var y))
                throw new FormatException($"'{value}' is not a map grid id.");
            return new MapGridId(z, x, y);
        }

        public bool Equals(MapGridId other) => Z == other.Z && X == other.X && Y == other.Y;

        public override bool Equals(object obj) => obj is MapGridId other && Equals(other);

        public override int GetHashCode() => HashCode.Combine(Z, X, Y);

        public override string ToString() => string.Create(CultureInfo.InvariantCulture, $"{Z}/{X}/{Y}");
    }
}
