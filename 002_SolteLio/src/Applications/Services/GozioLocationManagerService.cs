/*
 * Keeps a Gozio location manager and its geolocation provider alive only while Gozio data is
 * pending and Bluetooth, Bluetooth permission and foreground location permission are all
 * available. Changes to the safe-zone monitor's Inside value, to Bluetooth availability or to
 * either permission call EnableDisable. That records the pending data under SyncRoot and signals
 * an event task, which runs UpdateGozioLocationManagerAsync on the main scheduler. The update
 * tears down the current manager and provider and builds new ones through the abstract factory
 * methods when that is allowed. Consumers hold the proxy from GeoLocationProvider, whose inner
 * provider the update swaps.
 */
using SolteLio.Diagnostics;
using SolteLio.Geography;
using SolteLio.Gozio;
using SolteLio.SafeZone.Core.Application;
using SolteLio.Threading.Tasks;
using SolteLio.UI;
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Threading.Tasks;

namespace SolteLio.Applications.Services
{
    /// <summary>
    /// Bundles the three services the Gozio service watches; each one is required, so a null
    /// argument throws at construction.
    /// </summary>
    public class GozioLocationManagerServiceSettings : Settings
    {
        [Preserve]
        public GozioLocationManagerServiceSettings([NotNull] IBluetoothService bluetoothService, [NotNull] ISafeZoneService safeZoneService, [NotNull] IDevicePermissionsService devicePermissionsService)
        {
            if (bluetoothService == null) throw new ArgumentNullException(nameof(bluetoothService));
            if (safeZoneService == null) throw new ArgumentNullException(nameof(safeZoneService));
            if (devicePermissionsService == null) throw new ArgumentNullException(nameof(devicePermissionsService));

            BluetoothService = bluetoothService;
            SafeZoneService = safeZoneService;
            DevicePermissionsService = devicePermissionsService;
        }

        public IBluetoothService BluetoothService { get; }

        public ISafeZoneService SafeZoneService { get; }

        public IDevicePermissionsService DevicePermissionsService { get; }
    }

    public abstract class GozioLocationManagerService : Service
    {
        private readonly GozioLocationManagerServiceSettings _settings;
        private readonly ProxyGozioGeoLocationProvider _proxyProvider = new ProxyGozioGeoLocationProvider();
        private readonly EventTask _updateGozioLocationManagerTask;

        private IGozioLocationManager _currentManager;
        private GozioGeoLocationProvider _currentProvider;
        /// <summary>
        /// _currentData holds the data the current manager and provider were built from, or the
        /// data last checked against. _pendingData holds the most recent request, written under
        /// SyncRoot and read by the update task.
        /// </summary>
        private string _currentData;
        private string _pendingData;

        protected abstract void ConfigureGozio([NotNull] string data);

        protected abstract GozioGeoLocationProvider CreateGozioGeoLocationProvider([NotNull] IGozioLocationManager manager, string data);

        protected abstract IGozioLocationManager CreateGozioLocationManager([NotNull] string data);

        protected GozioLocationManagerService([NotNull] GozioLocationManagerServiceSettings settings)
        {
            if (settings == null) throw new ArgumentNullException(nameof(settings));

            _settings = settings.AsSealed();

            // Started before the bindings below, so any EnableDisable call they trigger finds the
            // task already assigned.
            _updateGozioLocationManagerTask = EventTask.StartNew(UpdateGozioLocationManagerAsync, TaskSchedulers.Main);

            Bind(settings.SafeZoneService.TransitionMonitor, x => nameof(x.Inside), x => x.Inside, _ => EnableDisable());

            Bind(settings.BluetoothService, x => nameof(x.IsAvailable), x => x.IsAvailable, _ => EnableDisable());
            Bind(settings.DevicePermissionsService, x => nameof(x.HasBluetoothPermission), x => x.HasBluetoothPermission, _ => EnableDisable());
            Bind(settings.DevicePermissionsService, x => nameof(x.HasForegroundLocationPermission), x => x.HasForegroundLocationPermission, _ => EnableDisable());
        }

        protected override void OnDisposing()
        {
            using (_currentProvider)
            using (_proxyProvider)
            using (_updateGozioLocationManagerTask)
            { }

            base.OnDisposing();
        }

        public IControllableGeoLocationProvider GeoLocationProvider
        {
            get { return _proxyProvider; }
        }

        protected virtual bool IsAvailable
        {
            // All three conditions must hold. Losing any one of them makes the update task tear
            // down the current provider without building a new one.
            get { return _settings.BluetoothService.IsAvailable && _settings.DevicePermissionsService.HasBluetoothPermission && _settings.DevicePermissionsService.HasForegroundLocationPermission; }
        }

        protected void EnableDisable()
        {
            OnSafeZoneTransition(_settings.SafeZoneService.TransitionMonitor.Inside);
        }

        private void OnSafeZoneTransition(IEnumerable<SafeZoneTransition> transitions)
        {
            lock (SyncRoot.CheckLock())
            {
                // A fixed non-empty value, so every trigger asks for a configured manager; whether
                // one is actually built still depends on IsAvailable.
                _pendingData = "data";
            }

            _updateGozioLocationManagerTask.Set();
        }

        [CancelAsync]
        private async Task UpdateGozioLocationManagerAsync(AsyncOptions asyncOptions)
        {
            string data;
            lock (SyncRoot.CheckLock())
            {
                // Nothing to do when the data already in use matches the requested data and a
                // provider is attached only when one can be.
                if (_currentData == _pendingData && (_currentProvider != null) == (!String.IsNullOrEmpty(_pendingData) && IsAvailable))
                    return;

                data = _pendingData;
            }

            Tracer.For(this).Verbose($"Gozio data is now '{data}'.");

            // The proxy is detached first, so it no longer points at the old provider when that
            // provider and its manager are disposed below.
            await _proxyProvider.SetInnerProviderAsync(null, asyncOptions);

            lock (SyncRoot.CheckLock())
            {
                // The using statements take the old manager and provider before the fields are
                // cleared, so the old instances are the ones disposed; null fields are skipped.
                using (_currentManager)
                using (_currentProvider)
                {
                    _currentManager = null;
                    _currentProvider = null;
                }
            }

            // Example: Bluetooth drops while a provider is attached. The early check compares true
            // with false and carries on, the old pair is torn down, and only _currentData is
            // stored here. The next run then finds no provider and none wanted, so it returns
            // early.
            if (String.IsNullOrEmpty(data) || !IsAvailable)
            {
                lock (SyncRoot.CheckLock())
                {
                    _currentData = data;
                }
            }
            else
            {
                // Gozio is configured before the manager is created, and the provider is built
                // from that manager, so these calls must keep this order.
                ConfigureGozio(data);

                var manager = CreateGozioLocationManager(data);
                var provider = CreateGozioGeoLocationProvider(manager, data);
                await _proxyProvider.SetInnerProviderAsync(provider, asyncOptions);

                // The fields are recorded only after the proxy holds the new provider. If creating
                // or attaching throws, the fields stay cleared and _currentData keeps its old
                // value, so a later run does not take the early return.
                lock (SyncRoot.CheckLock())
                {
                    _currentManager = manager;
                    _currentProvider = provider;
                    _currentData = data;
                }
            }
        }
    }
}
