/*
 * Reduces a requested incapacity detection configuration to what the server currently allows.
 * Filter turns everything off if either the request or the server is disabled. Otherwise it
 * narrows the built-in mode and then the device mode, each by intersecting it with the server's
 * enabled modes once the matching method is enabled. Finally it downgrades a combined
 * fall-and-motion device mode to fall detection only.
 */
using SolteLio.SafeZone.AlertDevices;

namespace SolteLio.Applications.Services
{
    public class IncapacityDetectionSetModeFilter
    {
        /// <summary>
        /// This method attempts to merge the wanted mode against the dynamically obtained server modes.
        /// </summary>
        public static SafeZoneIncapacityDetectionMultiDeviceMode Filter( [NotNull]SafeZoneIncapacityDetectionMultiDeviceMode wantedMode, [NotNull] IIncapacityDetectionServerModes serverModes, [NotNull] IIncapacityDetectionPlatformInformationService incapacityDetectionPlatformInformationService )
        {
            if( wantedMode.IsDisabled )
            {
                return SafeZoneIncapacityDetectionMultiDeviceMode.AllDisabled;
            }
            else if( !serverModes.IsEnabled )
            {
                return SafeZoneIncapacityDetectionMultiDeviceMode.AllDisabled;
            }
            else
            {
                // The With calls return a value that is assigned back, so each merge step sees the
                // result of the one before. The device step reads DeviceMode from the built-in
                // step's result.
                var mergedMultiDeviceModes = wantedMode;

                mergedMultiDeviceModes = 
                    mergedMultiDeviceModes.WithBuiltInMode( MergeBuiltIn( incapacityDetectionPlatformInformationService.PlatformFlag, mergedMultiDeviceModes.BuiltInMode, serverModes ) );

                mergedMultiDeviceModes =
                    mergedMultiDeviceModes.WithDeviceMode( MergeDevice( mergedMultiDeviceModes.DeviceMode, serverModes ) );
                // HasFlag is true only when every bit of FallAndMotionDetection is present in
                // DeviceMode, and the built-in mode gets no such downgrade.
                if( mergedMultiDeviceModes.DeviceMode.HasFlag(SafeZoneIncapacityDetectionMode.FallAndMotionDetection) )
                {
                    mergedMultiDeviceModes = mergedMultiDeviceModes.WithDeviceMode( SafeZoneIncapacityDetectionMode.FallDetection );
                }

                return mergedMultiDeviceModes;
            }
        }

        private static SafeZoneIncapacityDetectionMode MergeBuiltIn( SafeZoneIncapacityDetectionMethod platformFlag, SafeZoneIncapacityDetectionMode builtInMode, IIncapacityDetectionServerModes serverModes )
        {
            // None is returned before the server is consulted, so a mode that was not requested
            // stays None whatever the server enables.
            if( builtInMode == SafeZoneIncapacityDetectionMode.None )
            {
                return builtInMode;
            }
            else if( IsAccelerometerAllowedInThisPlatform( platformFlag, serverModes) )
            {
                // The bitwise AND keeps only the requested modes that the server also enables; if
                // they share no bits, the result has no bits set.
                return builtInMode & serverModes.EnabledModes;
            }
            else
            {
                return SafeZoneIncapacityDetectionMode.None;
            }
        }

        private static SafeZoneIncapacityDetectionMode MergeDevice( SafeZoneIncapacityDetectionMode deviceMode, IIncapacityDetectionServerModes serverModes )
        {
            if( deviceMode == SafeZoneIncapacityDetectionMode.None )
            {
                return deviceMode;
            }
            else if( serverModes.EnabledMethods.HasFlag( SafeZoneIncapacityDetectionMethod.Device ) )
            {
                return deviceMode & serverModes.EnabledModes;
            }
            else
            {
                return SafeZoneIncapacityDetectionMode.None;
            }
        }

        private static bool IsAccelerometerAllowedInThisPlatform( SafeZoneIncapacityDetectionMethod platformFlag, [ NotNull ] IIncapacityDetectionServerModes serverModes )
        {
            return serverModes.EnabledMethods.HasFlag( platformFlag );
        }
    }
}
