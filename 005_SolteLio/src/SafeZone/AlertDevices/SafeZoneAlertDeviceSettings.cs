using SolteLio.Configuration;
using SolteLio.IO;
using SolteLio.Messaging;
using PostSharp.Patterns.Contracts;

namespace SolteLio.SafeZone.AlertDevices
{
    /// <summary>
    /// SafeZone alert device settings.
    /// </summary>
    public class SafeZoneAlertDeviceSettings : Settings
    {
        /// <summary>
        /// Creates a new <see cref="SafeZoneAlertDeviceSettings"/> instance.
        /// </summary>
        /// <param name="settingsProvider">The settings provider.</param>
        public SafeZoneAlertDeviceSettings([NotNull] ISettingsProvider settingsProvider)
        {
            // The NotNull contract rejects a null provider before this runs. The property is
            // get-only, so the provider stays the same for the object's life.
            SettingsProvider = settingsProvider;
        }

        /// <summary>
        /// The settings provider.
        /// </summary>
        public ISettingsProvider SettingsProvider { get; }
    }
}
