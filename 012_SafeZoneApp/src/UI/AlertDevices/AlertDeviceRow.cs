/*
 * A row of the alert device list: a heading if Heading is set, otherwise a device in Value.
 */
using Java.Lang;
using SolteLio.Applications.SafeZoneApp.Screens.AlertDevices;

namespace SafeZoneApp.UI.AlertDevices
{
    public class AlertDeviceRow : Object
    {
        public string Heading { get; set; }

        public AlertDeviceViewModel Value { get; set; }
    }
}
