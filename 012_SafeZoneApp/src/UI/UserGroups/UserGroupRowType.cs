namespace SafeZoneApp.UI.UserGroups
{
    /// <summary>
    /// User Group Row Types.
    /// </summary>
    public enum UserGroupRowType
    {
        /// <summary>
        /// Explicit values; keep them stable where they are used as view type ids.
        /// </summary>
        SafeZone = 0,

        UserGroup = 1,

        NoGroups = 2,
    }
}
