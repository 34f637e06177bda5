/*
 * Keeps two bindable lists of device row view models, one for enabled and one for available alert
 * devices, in step with the device service. Refresh rebuilds the split from the service's current
 * device list. It runs once in the constructor and again on each device event the constructor
 * subscribes to. The _viewModels dictionary holds one row per device, so a device moving between
 * lists keeps the same row. Rows are disposed when their device leaves the service's list, or when
 * this model is disposed.
 */
namespace SolteLio.Applications.SafeZoneApp.Screens.AlertDevices
{
    using SolteLio;
    using SolteLio.Applications.SafeZoneApp.Services;
    using SolteLio.Applications.Services;
    using SolteLio.Reactive.ObjectModel;
    using SolteLio.SafeZone.AlertDevices;
    using SolteLio.Threading.Tasks;
    using SolteLio.UI;
    using System;
    using System.Collections.Generic;
    using System.Linq;

    /// <summary>
    /// Lists the alert devices the <see cref="IAlertDeviceService"/> knows, split into enabled and
    /// available ones, and starts discovery.
    /// </summary>
    [CancelAsync]
    public sealed class AlertDevicesViewModel : ViewModel
    {
        private readonly IAlertDeviceService _alertDeviceService;
        private readonly ISafeZoneAppImageService _imageService;
        private readonly ISafeZoneAppI18nService _i18nService;
        private readonly IUserInfoService _userInfoService;
        private readonly ISafeZoneAppTelemetryService _telemetryService;
        /// <summary>
        /// Refresh looks rows up here by device, so a device that the service still lists reuses
        /// the row it already has instead of getting a new one.
        /// </summary>
        private readonly Dictionary<ISafeZoneAlertDevice, AlertDeviceViewModel> _viewModels = new Dictionary<ISafeZoneAlertDevice, AlertDeviceViewModel>();

        [Preserve]
        public AlertDevicesViewModel(
            [NotNull] IAlertDeviceService alertDeviceService,
            [NotNull] ISafeZoneAppImageService imageService,
            [NotNull] ISafeZoneAppI18nService i18nService,
            [NotNull] IUserInfoService userInfoService,
            [NotNull] ISafeZoneAppTelemetryService telemetryService)
        {
            _alertDeviceService = alertDeviceService;
            _imageService = imageService;
            _i18nService = i18nService;
            _userInfoService = userInfoService;
            _telemetryService = telemetryService;

            // Ties this model's IsDiscovering to the service property of the same name, which the
            // getter below reads through.
            UIHelper.Link(_alertDeviceService, x => nameof(x.IsDiscovering), nameof(IsDiscovering));

            // A new, connected or disconnected device may change which list a device belongs in.
            Disposable.Add(_alertDeviceService.DeviceAdded.Subscribe(_ => Refresh()));
            Disposable.Add(_alertDeviceService.DeviceConnected.Subscribe(_ => Refresh()));
            Disposable.Add(_alertDeviceService.DeviceDisconnected.Subscribe(_ => Refresh()));

            // Fills both lists for the devices already known, before any event arrives.
            Refresh();
        }

        /// <summary>
        /// Views get read-only access; only this class changes the lists, through the private
        /// sources below.
        /// </summary>
        public IRxReadOnlyObservableCollection<AlertDeviceViewModel> AvailableDevices => AvailableDevicesSource;

        public IRxReadOnlyObservableCollection<AlertDeviceViewModel> EnabledDevices => EnabledDevicesSource;

        public bool IsDiscovering => _alertDeviceService.IsDiscovering;

        private RxObservableCollection<AlertDeviceViewModel> AvailableDevicesSource { get; } = new RxObservableCollection<AlertDeviceViewModel>();

        private RxObservableCollection<AlertDeviceViewModel> EnabledDevicesSource { get; } = new RxObservableCollection<AlertDeviceViewModel>();

        public void Discover() => _alertDeviceService.Discover();

        protected override void OnDisposing()
        {
            // Disposes the lists and each device row still shown when the screen goes away.
            using (AvailableDevicesSource)
            using (EnabledDevicesSource)
            using (_viewModels.Values.ToArray().ForEach())
            { }

            base.OnDisposing();
        }

        /// <summary>
        /// Puts each known device in the enabled or the available list, keeping one row view model
        /// per device.
        /// </summary>
        private void Refresh()
        {
            // The copy is used twice: once to place each device, and again through Except to find
            // rows whose device has gone.
            var devices = _alertDeviceService.Devices.ToArray();

            foreach (var device in devices)
            {
                if (!_viewModels.TryGetValue(device, out var viewModel))
                {
                    viewModel = new AlertDeviceViewModel(new AlertDeviceViewModelSettings(device, _imageService, _i18nService, _userInfoService, _telemetryService));
                    _viewModels.Add(device, viewModel);
                }

                // For example, a device that becomes enabled is removed from the available list
                // and added to the enabled one. If it stays enabled, Remove finds nothing and the
                // Contains check keeps it from being added twice.
                var target = device.IsEnabled ? EnabledDevicesSource : AvailableDevicesSource;
                var other = device.IsEnabled ? AvailableDevicesSource : EnabledDevicesSource;

                other.Remove(viewModel);

                if (!target.Contains(viewModel))
                {
                    target.Add(viewModel);
                }
            }

            // Devices the service no longer lists leave both lists.
            foreach (var gone in _viewModels.Keys.Except(devices).ToArray())
            {
                AvailableDevicesSource.Remove(_viewModels[gone]);
                EnabledDevicesSource.Remove(_viewModels[gone]);
                // The row is disposed only after it has left both lists, so no bound list still
                // holds a disposed row.
                _viewModels[gone].Dispose();
                // Removing entries inside this loop is allowed because the loop runs over a copy
                // of the keys.
                _viewModels.Remove(gone);
            }
        }
    }
}
