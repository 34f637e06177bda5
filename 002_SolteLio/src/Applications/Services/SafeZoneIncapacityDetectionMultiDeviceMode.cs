using SolteLio.SafeZone.AlertDevices;

namespace SolteLio.Applications.Services
{
    /// <summary>
    /// The incapacity detection modes chosen for paired alert devices and for this phone's own
    /// sensors. Immutable: the With methods return a changed copy.
    /// </summary>
    public sealed class SafeZoneIncapacityDetectionMultiDeviceMode
    {
        public static readonly SafeZoneIncapacityDetectionMultiDeviceMode AllDisabled =
            new SafeZoneIncapacityDetectionMultiDeviceMode(0, 0);

        public static readonly SafeZoneIncapacityDetectionMultiDeviceMode AllEnabled =
            new SafeZoneIncapacityDetectionMultiDeviceMode(SafeZoneIncapacityDetectionMode.All, SafeZoneIncapacityDetectionMode.All);

        public SafeZoneIncapacityDetectionMultiDeviceMode(SafeZoneIncapacityDetectionMode deviceMode, SafeZoneIncapacityDetectionMode builtInMode)
        {
            DeviceMode = deviceMode;
            BuiltInMode = builtInMode;
        }

        public SafeZoneIncapacityDetectionMode DeviceMode { get; }

        public SafeZoneIncapacityDetectionMode BuiltInMode { get; }

        /// <summary>
        /// True only when neither the devices nor the phone detect anything.
        /// </summary>
        public bool IsDisabled => DeviceMode == 0 && BuiltInMode == 0;

        public SafeZoneIncapacityDetectionMultiDeviceMode WithDeviceMode(SafeZoneIncapacityDetectionMode deviceMode)
        {
            return new SafeZoneIncapacityDetectionMultiDeviceMode(deviceMode, BuiltInMode);
        }

        public SafeZoneIncapacityDetectionMultiDeviceMode WithBuiltInMode(SafeZoneIncapacityDetectionMode builtInMode)
        {
            return new SafeZoneIncapacityDetectionMultiDeviceMode(DeviceMode, builtInMode);
        }
    }
}
