/*
 * Lists the drawer row kinds, numbered upward from zero in the order declared, with Count placed
 * last.
 */
namespace SafeZoneApp.UI.Main
{
    /// <summary>
    /// Drawer Row Types.
    /// </summary>
    public enum DrawerRowType
    {
        /// <summary>
        /// CloseMainMenu is 0, and each member after it is one higher.
        /// </summary>
        CloseMainMenu,
        Profile,
        Seperator,
        Settings,
        AddOrganization,
        ReportTip,
        Information,
        Notifications,
        Buses,
        Regions,
        AlertDevices,
        Diagnostics,
        Version,
        Feedback,
        PrivacyPolicy,
        TermsAndConditions,
        SignOut,
        /// <summary>
        /// Count is 17, the number of row kinds declared before it.
        /// </summary>
        Count,
    }
}
