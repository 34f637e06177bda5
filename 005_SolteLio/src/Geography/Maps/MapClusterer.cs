namespace SolteLio.Geography.Maps
{
    /// <summary>
    /// Grid cells of map clusters.
    /// </summary>
    public static class MapClusterer
    {
        /// <summary>
        /// The area a cluster's grid cell covers, so items can be matched against the cluster.
        /// </summary>
        public static GeoPolygon ConvertGridIdToPolygon(MapGridId gridId)
        {
            return MapTiler.ConvertTileToPolygon(gridId.X, gridId.Y, gridId.Z);
        }
    }
}
