namespace SolteLio.Geography.Maps
{
    using System;

    using PostSharp.Patterns.Contracts;

    /// <summary>
    /// Provides map tiling utilities for converting geographic coordinates to tile coordinates and vice versa.
    /// </summary>
    public static class MapTiler
    {
        /// <summary>
        /// Specifies the absolute minimum zoom level.
        /// </summary>
        public const int MinZoomLevel = 0;

        /// <summary>
        /// Specifies the absolute maximum zoom level.
        /// </summary>
        public const int MaxZoomLevel = 23;

        /// <summary>
        /// Specifies the minimum latitude supported by the Mercator projection
        /// such that the resulting map is square. Equals approximately -85.05112878 degrees.
        /// </summary>
        public const double MinLatitude = -85.05112878;

        /// <summary>
        /// Specifies the maximum latitude supported by the Mercator projection
        /// such that the resulting map is square. Equals approximately 85.05112878 degrees.
        /// </summary>
        public const double MaxLatitude = 85.05112878;

        /// <summary>
        /// Specifies the number of pixels per tile dimension (e.g. 256x256).
        /// </summary>
        public const int TileSize = 256;

        /// <summary>
        /// Specifies the radius, in meters, of the Earth on its quasi-spherical axis. (EPSG:3857).
        /// </summary>
        public const int EarthRadius = 6378137;

        /// <summary>
        /// Specifies the ground resolution at zoom level zero, in meters per pixel at the equator using the
        /// Spherical Mercator Projection (EPSG:3857).
        /// </summary>
        public const double InitialResolution = 2 * System.Math.PI * EarthRadius / TileSize;

        /// <summary>
        /// Specifies the largest extent, in meters, of the spherical Mercator projected world both north
        /// and south (2 * PI * 6378137 / 2). (EPSG:3857).
        /// </summary>
        public const double OriginShift = 2 * System.Math.PI * EarthRadius / 2.0;

        /// <summary>
        /// Calculates the point at the bottom right of the tile as if the target tile is the only tile
        /// and is shifted to the (0, 0) point of the cartesian coordinate plane.
        /// </summary>
        /// <param name="x">The x-coordinate of the point within the current tile.</param>
        /// <param name="y">The y-coordinate of the point within the current tile.</param>
        public static (int x, int y) CalculateBoundedTileBottomRight(int x, int y)
        {
            // Add a nudge so that the value is always beyond the starting point.
            var correctedX = CalculateBoundedTileBottomRightAxis(x);
            // The same nudge applies on both axes independently, so a point on a vertical boundary
            // can still sit inside a horizontal tile.
            var correctedY = CalculateBoundedTileBottomRightAxis(y);

            return (correctedX, correctedY);
        }

        /// <summary>
        /// Returns the exclusive right or bottom edge of the tile holding the pixel. For a TileSize
        /// of 256, 100 gives 256, 256 gives 256 rather than 512, and 0 gives 256 because zero is
        /// excluded from the boundary case.
        /// </summary>
        public static int CalculateBoundedTileBottomRightAxis(int axis)
        {
            // To account for the edge case where a point is on a tile boundary, add a nudge so that the value
            // is always beyond the starting values.
            var bounded = (axis / TileSize) * TileSize;

            // A positive exact multiple of TileSize is treated as already being the far edge. Any
            // other value, including zero, moves on to the next boundary.
            var offset = axis > 0 && (axis % TileSize) == 0
                            ? 0
                            : TileSize;

            return bounded + offset;
        }

        /// <summary>
        /// Calculates the point at the top left of the tile as if the target tile is the only tile
        /// and is shifted to the (0, 0) point of the cartesian coordinate plane.
        /// </summary>
        public static (int x, int y) CalculateBoundedTileTopLeft(int x, int y)
        {
            var correctedX = CalculateBoundedTileTopLeftAxis(x);
            var correctedY = CalculateBoundedTileTopLeftAxis(y);

            return (correctedX, correctedY);
        }

        /// <summary>
        /// Integer division truncates toward zero, so 300 gives 256. A negative input such as -10
        /// gives 0 rather than -256.
        /// </summary>
        public static int CalculateBoundedTileTopLeftAxis(int axis) => (axis / TileSize) * TileSize;

        /// <summary>
        /// Calculates the bounding space for a tile at the top left and bottom right coordinates calculated by
        /// <see cref="CalculatePixelPoint"/>.
        /// </summary>
        /// <param name="polygonPixelTopLeftX">The x-value, in pixels, of a top left position of a tile in a pixel space.</param>
        /// <param name="polygonPixelTopLeftY">The y-value, in pixels, of a top left position of a tile in a pixel space.</param>
        /// <param name="polygonPixelBottomRightX">The x-value, in pixels, of a bottom right position of a tile in a pixel space.</param>
        /// <param name="polygonPixelBottomRightY">The y-value, in pixels, of a bottom right point of a tile in a pixel space.</param>
        /// <param name="boundingTileTopLeftX">The x-value, in pixels, of a top left position of a tile in a pixel space at a reduced scale.</param>
        /// <param name="boundingTileTopLeftY">The y-value, in pixels, of a top left position of a tile in a pixel space at a reduced scale.</param>
        /// <param name="boundingTileBottomRightX">The x-value, in pixels, of a bottom right position of a tile in a pixel space at a reduced scale.</param>
        /// <param name="boundingTileBottomRightY">The y-value, in pixels, of a bottom right position of a tile in a pixel space at a reduced scale.</param>
        /// <returns>The bounding space for a tile, at the specified zoom level.</returns>
        public static (int top, int left, int bottom, int right) CalculateBoundingSpace(
            int polygonPixelTopLeftX,
            int polygonPixelTopLeftY,
            int polygonPixelBottomRightX,
            int polygonPixelBottomRightY,
            int boundingTileTopLeftX,
            int boundingTileTopLeftY,
            int boundingTileBottomRightX,
            int boundingTileBottomRightY)
        {
            // Each value is the inset of the polygon from the tile's own edge. Top and left
            // subtract the tile start from the polygon start, while bottom and right subtract the
            // polygon end from the tile end, so all four are non-negative when the polygon lies
            // inside the tile.
            var top = polygonPixelTopLeftY - boundingTileTopLeftY;
            var left = polygonPixelTopLeftX - boundingTileTopLeftX;
            var bottom = boundingTileBottomRightY - polygonPixelBottomRightY;
            var right = boundingTileBottomRightX - polygonPixelBottomRightX;

            return (top, left, bottom, right);
        }

        /// <summary>
        /// Converts a geographic coordinate to a pixel point within the context of the <paramref name="z"/> zoom level.
        /// </summary>
        /// <param name="coordinates">The geocoordinate to convert.</param>
        /// <param name="z">The zoom level.</param>
        /// <returns>A tuple containing the x and y pixels values for the corresponding geographic point.</returns>
        public static (int x, int y) CalculatePixelPoint([NotNull] GeoCoordinates2D coordinates, [Bounded(MinZoomLevel, MaxZoomLevel)] int z)
        {
            // Latitude is limited to the square Mercator range. At ±90 the sine is ±1 and the log
            // term divides by zero or takes log of zero.
            Validate.Argument.IsInsideInclusiveBounds(nameof(coordinates.Latitude), coordinates.Latitude, MinLatitude, MaxLatitude);

            var tileCount = CalculateTileCount(z);

            var sinLatitude = System.Math.Sin(coordinates.Latitude * System.Math.PI / 180);

            // Longitude maps linearly, so -180 gives 0 and +180 gives the full world width of
            // TileSize * tileCount. At zoom 1 that is 512, so longitude 0 gives 256.
            var pixelX = (coordinates.Longitude + 180) / 360 * TileSize * tileCount;
            // Web Mercator y grows southward from 0 at MaxLatitude to the full width at
            // MinLatitude. Latitude 0 gives the centre, 256 at zoom 1.
            var pixelY = (0.5 - (System.Math.Log((1 + sinLatitude) / (1 - sinLatitude)) / (4 * System.Math.PI))) * TileSize * tileCount;

            // The cast truncates toward zero instead of rounding, so a point 0.9 pixels into a
            // tile stays on the earlier pixel.
            return ((int)pixelX, (int)pixelY);
        }

        /// <summary>
        /// Find the tile x and y values given geographic coordinates and a zoom level.
        /// </summary>
        /// <param name="coordinates">The geographic coordinates to get the tiles for.</param>
        /// <param name="z">The zoom level.</param>
        /// <returns>The tile positions for the given coordinates and zoom level.</returns>
        public static (int x, int y) CalculateTile([NotNull] GeoCoordinates2D coordinates, [Bounded(MinZoomLevel, MaxZoomLevel)] int z)
        {
            var (x, y) = CalculatePixelPoint(coordinates, z);

            // Tiles and grids are 0-based, that is, the top left tile
            // will have coordinates of [0,0]. So just divide by tile size.
            var tileX = x / TileSize;
            // Longitude +180 gives a pixel equal to the full width, which yields a tile index of
            // tileCount, one past the last valid tile.
            var tileY = y / TileSize;

            return (tileX, tileY);
        }

        /// <summary>
        /// Calculates the points at the top left and bottom right of a rectangle specified by a set of coordinates and a rotation.
        /// </summary>
        /// <param name="topLeft">The top left geocoordinates.</param>
        /// <param name="bottomRight">The bottom right geocoordinates.</param>
        /// <param name="rotation">The rotation, in degrees, of the intended polygon.</param>
        /// <returns>A tuple containing the top left and bottom right geocoordinates.</returns>
        public static (GeoCoordinates2D topLeft, GeoCoordinates2D bottomRight) CalculateRotatedPolygonPoints(
            [NotNull] GeoCoordinates2D topLeft,
            [NotNull] GeoCoordinates2D bottomRight,
            [Bounded(-360, 360, Bounding.InsideExclusive)] double rotation)
        {
            // The corners run clockwise from the top left, so that the bounds of the rotated shape
            // cover all four corners.
            var polygon = new GeoPolygon(new[]
            {
                new GeoCoordinates2D(topLeft.Latitude, topLeft.Longitude),
                new GeoCoordinates2D(topLeft.Latitude, bottomRight.Longitude),
                new GeoCoordinates2D(bottomRight.Latitude, bottomRight.Longitude),
                new GeoCoordinates2D(bottomRight.Latitude, topLeft.Longitude),
            });

            // A rotation of zero is skipped so the unrotated rectangle keeps its exact corners.
            var rotatedPolygon = rotation.TolerantEquals(0)
                ? polygon
                : polygon.Rotate(rotation);

            // Only the axis-aligned bounds of the rotated rectangle are returned. Callers
            // therefore see an enclosing box that is larger than the rotated shape itself.
            var rotatedBounds = rotatedPolygon.Bounds;
            var newTopLeft = rotatedBounds.TopLeft;
            var newBottomRight = rotatedBounds.BottomRight;

            return (newTopLeft, newBottomRight);
        }

        /// <summary>
        /// Calculates the number of tiles along a single axis at zoom level z.
        ///
        /// The Mercator Projection is a square map, so the number of tiles along the axes are equal.
        /// </summary>
        /// <param name="z">The zoom level.</param>
        /// <returns>The number of tiles along a single axis at zoom level z. </returns>
        public static int CalculateTileCount([Bounded(MinZoomLevel, MaxZoomLevel)] int z) => 1 << z;

        /// <summary>
        /// Calculates the meters per pixel resolution for the specified zoom level using EPSG:3857.
        ///
        /// The resulting resolution is valid on the equator.
        /// </summary>
        /// <param name="z">The zoom level.</param>
        /// <returns>The meters per pixel resolution for the tiles at the specified zoom level using EPSG:3857</returns>
        public static double CalculateMetersPerPixel([Bounded(MinZoomLevel, MaxZoomLevel)] int z) => InitialResolution / CalculateTileCount(z);

        /// <summary>
        /// Calculates the pixel boundaries for a tile.
        /// </summary>
        /// <param name="tileX">The horizontal tile coordinate.</param>
        /// <param name="tileY">The vertical tile coordinate.</param>
        public static (int pixelTopLeftX, int pixelTopLeftY, int pixelBottomRightX, int pixelBottomRightY) CalculateTilePixelBounds(
            int tileX,
            int tileY)
        {
            var pixelTopLeftX = tileX * TileSize;
            var pixelTopLeftY = tileY * TileSize;

            var pixelBottomRightX = pixelTopLeftX + TileSize;
            var pixelBottomRightY = pixelTopLeftY + TileSize;

            return (pixelTopLeftX, pixelTopLeftY, pixelBottomRightX, pixelBottomRightY);
        }

        /// <summary>
        /// Calculate the Mercator Projected coordinates of the corners of the specified tile.
        /// </summary>
        /// <param name="tileX">The horizontal tile coordinate.</param>
        /// <param name="tileY">The vertical tile coordinate.</param>
        /// <param name="z">The zoom level.</param>
        /// <returns>A tuple whose values are the minX, minY, maxX, maxY bounds respectively.</returns>
        public static (double minX, double minY, double maxX, double maxY) CalculateTileMercatorBounds(
            [GreaterThanOrEqualTo(0)] int tileX,
            [GreaterThanOrEqualTo(0)] int tileY,
            [Bounded(MinZoomLevel, MaxZoomLevel)] int z)
        {
            var res = CalculateMetersPerPixel(z);

            // Tile x grows eastward from -OriginShift. Tile y grows southward, so it is negated
            // from +OriginShift. As a result miny is the top edge and maxy the lower edge, despite
            // their names.
            var minx = (res * 256 * tileX) - OriginShift;
            var miny = (res * 256 * -tileY) + OriginShift;
            var maxx = (res * 256 * (tileX + 1)) - OriginShift;
            // At zoom 0, tile (0,0) spans -OriginShift to +OriginShift on both axes, with res *
            // 256 equal to the full world width.
            var maxy = (res * 256 * -(tileY + 1)) + OriginShift;

            return (minx, miny, maxx, maxy);
        }

        /// <summary>
        /// Calculate the geographic bounds of the tile in Geocordinates from Mercator metric coordinates.
        /// </summary>
        /// <param name="tileX">The horizontal tile coordinate.</param>
        /// <param name="tileY">The vertical tile coordinate.</param>
        /// <param name="z">The zoom level.</param>
        /// <returns>A tuple containing the south-west, bottom-left, and north-east, top-right corners of the specified tile.</returns>
        public static (GeoCoordinates2D southWest, GeoCoordinates2D northEast) CalculateTileGeoBounds(
            [GreaterThanOrEqualTo(0)] int tileX,
            [GreaterThanOrEqualTo(0)] int tileY,
            [Bounded(MinZoomLevel, MaxZoomLevel)] int z)
        {
            var (minx, miny, maxx, maxy) = CalculateTileMercatorBounds(tileX, tileY, z);

            // FromMercator takes the y value first.
            var southWest = GeoCoordinates2D.FromMercator(miny, minx);
            var northEast = GeoCoordinates2D.FromMercator(maxy, maxx);

            return (southWest, northEast);
        }

        /// <summary>
        /// Converts the geographic coordinates of the corners of a map tile, defined by <paramref name="tileX"/>,
        /// <paramref name="tileY"/>, and <paramref name="zoomLevel"/>, to a <see cref="GeoPolygon"/>.
        /// </summary>
        /// <param name="tileX">The x-coordinate of a tile.</param>
        /// <param name="tileY">The y-coordinate of a tile.</param>
        /// <param name="zoomLevel">The zoom level at which <paramref name="tileX"/> and <paramref name="tileY"/> apply.</param>
        /// <returns>A <see cref="GeoPolygon"/> whose vertices are the geographic coordinates of the corners
        /// of the tile defined by <paramref name="tileX"/>, <paramref name="tileY"/>, and <paramref name="zoomLevel"/>.</returns>
        public static GeoPolygon ConvertTileToPolygon(
            [GreaterThanOrEqualTo(0)] int tileX, [GreaterThanOrEqualTo(0)] int tileY,
            [Bounded(MinZoomLevel, MaxZoomLevel)] int zoomLevel)
        {
            // With the y ordering above, southWest holds the northern edge and northEast the
            // southern edge. The polygon still covers the tile either way.
            var (southWest, northEast) = CalculateTileGeoBounds(tileX, tileY, zoomLevel);

            var pointList = new[]
            {
                new GeoCoordinates2D(southWest.Latitude, southWest.Longitude),
                new GeoCoordinates2D(northEast.Latitude, southWest.Longitude),
                new GeoCoordinates2D(northEast.Latitude, northEast.Longitude),
                new GeoCoordinates2D(southWest.Latitude, northEast.Longitude),
            };

            var polygon = new GeoPolygon(pointList);

            return polygon;
        }

        /// <summary>
        /// Determines whether the tile defined by the <paramref name="x"/>, <paramref name="y"/>, and <paramref name="z"/>
        /// parameters is contained, even partially, within the specified bounding geographic coordinates.
        /// </summary>
        /// <param name="topLeft">The top left geocoordinates.</param>
        /// <param name="bottomRight">The bottom right geocoordinates.</param>
        /// <param name="rotation">The rotation, in degrees, of the intended polygon.</param>
        /// <param name="x">The x-coordinate of a tile.</param>
        /// <param name="y">The y-coordinate of a tile.</param>
        /// <param name="z">The zoom level at which <paramref name="x"/> and <paramref name="y"/> appies.</param>
        /// <returns><c>true</c> if the tile is contained within the specified bounding geographic coordinates, otherwise <c>false</c>.</returns>
        /// <seealso cref="ConvertTileToPolygon"/>
        public static bool IsTileRelevant(
            [NotNull] GeoCoordinates2D topLeft,
            [NotNull] GeoCoordinates2D bottomRight,
            [Bounded(-360, 360, Bounding.InsideExclusive)] double rotation,
            [GreaterThanOrEqualTo(0)] int x,
            [GreaterThanOrEqualTo(0)] int y,
            [Bounded(MinZoomLevel, MaxZoomLevel)] int z)
        {
            // The tile is tested against the axis-aligned box around the rotated area. A tile in a
            // corner of that box can therefore be reported as relevant even when it misses the
            // rotated shape.
            var (newTopLeft, newBottomRight) = CalculateRotatedPolygonPoints(topLeft, bottomRight, rotation);

            var (pixelsFirstLon, pixelsTopLat) = CalculatePixelPoint(newTopLeft, z);
            var (pixelsLastLon, pixelsBottomLat) = CalculatePixelPoint(newBottomRight, z);

            var (pixelsTopLeftLon, pixelsTopLeftLat, pixelsBottomRightLon, pixelsBottomRightLat) = CalculateTilePixelBounds(x, y);

            // The comparisons are strict, so a tile that only touches the area along an edge does
            // not count as overlapping.
            var doesTileContainPointLon = (pixelsBottomRightLon > pixelsFirstLon) && (pixelsTopLeftLon < pixelsLastLon);
            var doesTileContainPointLat = (pixelsBottomRightLat > pixelsTopLat) && (pixelsTopLeftLat < pixelsBottomLat);

            var result = doesTileContainPointLon && doesTileContainPointLat;

            return result;
        }
    }
}
