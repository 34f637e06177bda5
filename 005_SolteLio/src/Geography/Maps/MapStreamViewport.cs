namespace SolteLio.Geography.Maps
{
    using System;

    using PostSharp.Patterns.Contracts;

    /// <summary>
    /// The part of the map a map stream covers: its top-left and bottom-right corners and the zoom
    /// level. Two viewports with the same corners and zoom are equal.
    /// </summary>
    public sealed class MapStreamViewport : IEquatable<MapStreamViewport>
    {
        public MapStreamViewport([NotNull] GeoCoordinates2D topLeft, [NotNull] GeoCoordinates2D bottomRight, int zoomLevel)
        {
            TopLeft = topLeft;
            BottomRight = bottomRight;
            ZoomLevel = zoomLevel;
        }

        public GeoCoordinates2D TopLeft { get; }

        public GeoCoordinates2D BottomRight { get; }

        public int ZoomLevel { get; }

        public static bool operator ==(MapStreamViewport left, MapStreamViewport right)
        {
            return Equals(left, right);
        }

        public static bool operator !=(MapStreamViewport left, MapStreamViewport right)
        {
            return !Equals(left, right);
        }

        public bool Equals(MapStreamViewport other)
        {
            return !ReferenceEquals(other, null) && TopLeft == other.TopLeft && BottomRight == other.BottomRight && ZoomLevel == other.ZoomLevel;
        }

        public override bool Equals(object obj)
        {
            return Equals(obj as MapStreamViewport);
        }

        public override int GetHashCode()
        {
            return HashCode.Combine(TopLeft, BottomRight, ZoomLevel);
        }
    }
}
