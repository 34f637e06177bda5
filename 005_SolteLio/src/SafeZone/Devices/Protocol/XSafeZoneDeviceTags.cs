namespace SolteLio.SafeZone.Devices.Protocol
{
    /// <summary>
    /// Device tags.
    /// </summary>
    public static class XSafeZoneDeviceTags
    {
        /// <summary>
        /// Defines the device namespace.
        /// </summary>
        public const string Namespace = "safezone_device";

        /// <summary>
        /// Defines the type name.
        /// </summary>
        public const string TypeName = "type";

        /// <summary>
        /// Defines the id name.
        /// </summary>
        public const string IdName = "id";

        /// <summary>
        /// Defines the InReach device type.
        /// </summary>
        public const string DeviceTypeInReach = "inreach";
    }
}
