/*
 * Presents one alert device, taken from the settings, as a list item and lets the user connect or
 * disconnect it. The constructor pairs each device property with the view-model properties
 * computed from it. Each getter reads the device's current value when called and maps it to an
 * icon, a localized text or a percentage label. Connect and Disconnect are async void and call the
 * device's async operations. They adjust the device name when renaming is supported, report
 * telemetry on success, and log any failure instead of throwing it.
 */
namespace SolteLio.Applications.SafeZoneApp.Screens.AlertDevices
{
    using SolteLio;
    using SolteLio.Diagnostics;
    using SolteLio.Drawing;
    using SolteLio.SafeZone.AlertDevices;
    using SolteLio.Threading.Tasks;
    using SolteLio.UI;
    using PostSharp;
    using System;

    /// <summary>
    /// Represents an <see cref="ISafeZoneAlertDevice"/> item UI.
    /// </summary>
    [DefaultLifetime(SolteLio.UI.Container.Lifetime.Transient)]
    [CancelAsync]
    public sealed class AlertDeviceViewModel : ViewModel
    {
        /// <summary>
        /// Holds the device and the image, text, user-info and telemetry services. Every property
        /// and action reads through this field.
        /// </summary>
        private readonly AlertDeviceViewModelSettings _settings;

        /// <summary>
        /// Initializes a new instance of the <see cref="AlertDeviceViewModel"/> class.
        /// </summary>
        /// <param name="settings">
        /// The <see cref="AlertDeviceViewModelSettings"/>.
        /// </param>
        [Preserve]
        public AlertDeviceViewModel([NotNull] AlertDeviceViewModelSettings settings)
        {
            // Must be assigned before the Link calls below, because they read _settings.Device.
            _settings = settings.AsSealed();

            // Each Link pairs a device property with a view-model property computed from it. State
            // feeds both IconState and ConnectedLabelText, so it appears twice.
            this.UIHelper.Link(_settings.Device, x => nameof(x.State), nameof(IconState));
            this.UIHelper.Link(_settings.Device, x => nameof(x.State), nameof(ConnectedLabelText));
            this.UIHelper.Link(_settings.Device, x => nameof(x.Name), nameof(DeviceName));
            // BatteryIndicatorLabelText depends on both BatteryLevel and IsBatteryLevelAccurate,
            // so it is linked to each of them.
            this.UIHelper.Link(_settings.Device, x => nameof(x.BatteryLevel), nameof(BatteryIndicatorLabelText));
            this.UIHelper.Link(_settings.Device, x => nameof(x.IsBatteryLevelAccurate), nameof(BatteryIndicatorLabelText));
            this.UIHelper.Link(_settings.Device, x => nameof(x.BatteryGrade), nameof(BatteryIcon));
            // Proximity is exposed directly and also picks the signal icon, so both view-model
            // properties are linked to it.
            this.UIHelper.Link(_settings.Device, x => nameof(x.Proximity), nameof(Proximity));
            this.UIHelper.Link(_settings.Device, x => nameof(x.Proximity), nameof(ProximityIcon));
        }

        /// <summary>
        /// Gets the battery status icon.
        /// </summary>
        public NImage BatteryIcon
        {
            get
            {
                // Unknown and unlisted grades return default, so no battery icon is supplied.
                return _settings.Device.BatteryGrade switch
                {
                    SafeZoneAlertDeviceBatteryGrade.High => _settings.ImageService.BatteryIndicatorFullIcon,
                    SafeZoneAlertDeviceBatteryGrade.Medium => _settings.ImageService.BatteryIndicatorHalfIcon,
                    SafeZoneAlertDeviceBatteryGrade.Low => _settings.ImageService.BatteryIndicatorLowIcon,
                    SafeZoneAlertDeviceBatteryGrade.Empty => _settings.ImageService.BatteryIndicatorEmptyIcon,
                    SafeZoneAlertDeviceBatteryGrade.Unknown => default,
                    _ => default
                };
            }
        }

        /// <summary>
        /// Gets the text of the label for battery.
        /// </summary>
        public string BatteryIndicatorLabelText
        {
            get
            {
                // An inaccurate reading hides the label even when a level value is present.
                if (!_settings.Device.IsBatteryLevelAccurate)
                {
                    return default;
                }

                // BatteryLevel is nullable, and { } matches any non-null value. For example, 42
                // becomes "42%" through Culture.Current, while null returns default.
                return _settings.Device.BatteryLevel switch
                {
                    { } level => Culture.Current($"{level}%"),
                    _ => default
                };
            }
        }

        /// <summary>
        /// Gets the text of the label displaying connection status.
        /// </summary>
        public string ConnectedLabelText
        {
            get
            {
                // Any state without its own case falls back to the same "not connected" text as
                // Disconnected.
                return _settings.Device.State switch
                {
                    SafeZoneAlertDeviceState.Connected => _settings.I18nService.AlertDevicesConnectedDescription,
                    SafeZoneAlertDeviceState.Connecting => _settings.I18nService.AlertDevicesConnectingDescription,
                    SafeZoneAlertDeviceState.Disconnecting => _settings.I18nService.AlertDevicesDisconnectingDescription,
                    SafeZoneAlertDeviceState.Disconnected => _settings.I18nService.AlertDevicesNotConnectedDescription,
                    _ => _settings.I18nService.AlertDevicesNotConnectedDescription
                };
            }
        }

        /// <summary>
        /// Gets the device id.
        /// </summary>
        public string DeviceId => _settings.Device.Id;

        /// <summary>
        /// Gets the device name.
        /// </summary>
        public string DeviceName => _settings.Device.Name;

        /// <summary>
        /// Gets the device type.
        /// </summary>
        public string DeviceType => _settings.Device.Type;

        /// <summary>
        /// Gets the icon state of the view model.
        /// </summary>
        public AlertDeviceIconState IconState
        {
            get
            {
                // Disconnecting, like Disconnected and any unlisted state, maps to the
                // Disconnected icon, although ConnectedLabelText shows a separate Disconnecting
                // text.
                return _settings.Device.State switch
                {
                    SafeZoneAlertDeviceState.Connected => AlertDeviceIconState.Connected,
                    SafeZoneAlertDeviceState.Connecting => AlertDeviceIconState.Connecting,
                    _ => AlertDeviceIconState.Disconnected
                };
            }
        }

        /// <summary>
        /// Gets the proximity.
        /// </summary>
        public SafeZoneAlertDeviceProximity Proximity => _settings.Device.Proximity;

        /// <summary>
        /// The proximity icon.
        /// </summary>
        public NImage ProximityIcon
        {
            get
            {
                // Unknown and unlisted proximity values show the empty signal icon.
                return _settings.Device.Proximity switch
                {
                    SafeZoneAlertDeviceProximity.Immediate => _settings.ImageService.BluetoothSignalStrengthFullIcon,
                    SafeZoneAlertDeviceProximity.Near => _settings.ImageService.BluetoothSignalStrengthHalfIcon,
                    SafeZoneAlertDeviceProximity.Far => _settings.ImageService.BluetoothSignalStrengthLowIcon,
                    SafeZoneAlertDeviceProximity.Unknown => _settings.ImageService.BluetoothSignalStrengthEmptyIcon,
                    _ => _settings.ImageService.BluetoothSignalStrengthEmptyIcon,
                };
            }
        }

        /// <summary>
        /// Connects the device represented by this view model.
        /// </summary>
        public async void Connect()
        {
            try
            {
                // Connect only proceeds from Disconnected. Connecting, Connected, Disconnecting
                // and any other state are logged and ignored.
                if (_settings.Device.State != SafeZoneAlertDeviceState.Disconnected)
                {
                    Tracer.For(this, nameof(Connect)).Verbose("Alert device not in disconnected state.");

                    return;
                }

                Tracer.For(this, nameof(Connect)).Verbose("Connecting alert device.");

                // Renaming waits for this connect to finish. If either call throws, the rest of
                // the block, including telemetry, is skipped.
                await _settings.Device.ConnectAsync(AsyncOptions.None);

                if (_settings.Device.SupportsRenaming)
                {
                    Tracer.For(this, nameof(Connect)).Verbose("Assigning alert device name.");

                    // When the device supports renaming, it is renamed to the current user's
                    // display name.
                    await _settings.Device.RenameAsync(_settings.UserInfoService.DisplayName, AsyncOptions.None);
                }

                // The paired event is reported only after connect and any rename complete without
                // an exception.
                _settings.TelemetryService.OnAlertDevicesDevicePaired();
            }
            catch (Exception ex)
            {
                // Because the method is async void, its caller cannot observe a failure, so every
                // exception is caught and logged here.
                Tracer.For(this, nameof(Connect)).With(ex).Error("Failed to connect alert device.");
            }
        }

        /// <summary>
        /// Disconnects the device represented by this view model.
        /// </summary>
        public async void Disconnect()
        {
            try
            {
                // The name is cleared only when the device is Connected. In other states the
                // method goes straight to disconnecting.
                if (_settings.Device.State == SafeZoneAlertDeviceState.Connected)
                {
                    if (_settings.Device.SupportsRenaming)
                    {
                        Tracer.For(this, nameof(Disconnect)).Verbose("Removing alert device name.");

                        // Renames the device to null, which replaces the display name Connect may
                        // have assigned.
                        await _settings.Device.RenameAsync(default(string), AsyncOptions.None);
                    }
                }

                Tracer.For(this, nameof(Disconnect)).Verbose("Disconnecting alert device.");

                // Unlike Connect, Disconnect does not check the state and is attempted in every
                // state. If the rename above throws, this call is skipped.
                await _settings.Device.DisconnectAsync(AsyncOptions.None);

                // The unpaired event is reported only after DisconnectAsync completes without an
                // exception.
                _settings.TelemetryService.OnAlertDevicesDeviceUnpaired();
            }
            catch (Exception ex)
            {
                // Catches every failure from the rename, the disconnect or telemetry, so none
                // escapes the async void method.
                Tracer.For(this, nameof(Disconnect)).With(ex).Error("Failed to disconnect alert device.");
            }
        }
    }
}
