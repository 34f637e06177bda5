using System;

namespace SolteLio.Applications
{
    /// <summary>
    /// Holds the string values that identify the device's platform.
    /// </summary>
    public class DevicePlatforms
    {
        /// <summary>
        /// Device String value that represents iOS.
        /// </summary>
        public const string iOS = "iOS";
        /// <summary>
        /// Device String value that represents Android.
        /// </summary>
        public const string Android = "Android";
    }
}
