namespace SafeZoneApp.UI.Map
{
    /// <summary>
    /// Select Region Row Types.
    /// </summary>
    public enum SelectRegionRowType
    {
        /// <summary>
        /// Explicit values; keep them stable where they are used as view type ids.
        /// </summary>
        SafeZone = 0,

        Region = 1,

        NoRegions = 2,
    }
}
