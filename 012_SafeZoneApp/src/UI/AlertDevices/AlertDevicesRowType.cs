namespace SafeZoneApp.UI.AlertDevices
{
    /// <summary>
    /// Alert Devices Row Types.
    /// </summary>
    public enum AlertDevicesRowType
    {
        /// <summary>
        /// The row type is a heading.
        /// </summary>
        Heading = 0,

        /// <summary>
        /// The row type is a device.
        /// </summary>
        Device,
    }
}
