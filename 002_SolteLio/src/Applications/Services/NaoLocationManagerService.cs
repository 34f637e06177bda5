/*
 * Keeps one NAO location manager and geo-location provider matched to the NAO key found in the
 * current safe zone transitions, and exposes it through a proxy provider object that does not
 * change. Bindings to the transition monitor, Bluetooth availability and two permissions call
 * EnableDisable, which reads the key, stores it as pending under the lock and signals the update
 * task. The update loop detaches the proxy's inner provider and disposes the old pair. If the key
 * is non-empty and the service is available, it then builds a manager, synchronizes its data,
 * wraps it in a provider and attaches that provider. Subclasses supply both factories.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Reactive.Concurrency;
using System.Reactive.Linq;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using SolteLio.Applications;
using SolteLio.Diagnostics;
using SolteLio.Geography;
using SolteLio.Galraria.Nao;
using SolteLio.SafeZone.Core.Application;
using SolteLio.SafeZone.Galraria.Nao;
using SolteLio.Threading;
using SolteLio.Threading.Tasks;
using SolteLio.UI;
using PostSharp.Patterns.Common;
using PostSharp.Patterns.Model;

namespace SolteLio.Applications.Services
{
    [CancelAsync]
    public abstract class NaoLocationManagerService : Service
    {
        private readonly NaoLocationManagerServiceSettings _settings;
        /// <summary>
        /// Handed out by GeoLocationProvider, so consumers keep a single reference while the inner
        /// provider is swapped.
        /// </summary>
        private readonly ProxyNaoGeoLocationProvider _proxyProvider;
        private readonly EventTask _updateNaoLocationManagerTask;

        /// <summary>
        /// The key last applied, recorded even when no provider could be attached; it is compared
        /// with _pendingKey to decide whether another pass is needed.
        /// </summary>
        private string _currentKey;
        private INaoLocationManager _currentManager;
        private NaoGeoLocationProvider _currentProvider;
        /// <summary>
        /// Written by OnSafeZoneTransition and read by the update loop, always under SyncRoot.
        /// </summary>
        private string _pendingKey;

        protected abstract NaoGeoLocationProvider CreateNaoGeoLocationProvider([NotNull] INaoLocationManager manager);
        protected abstract INaoLocationManager CreateNaoLocationManager([NotNull] string key);

        protected NaoLocationManagerService([NotNull] NaoLocationManagerServiceSettings settings)
        {
            _proxyProvider = new ProxyNaoGeoLocationProvider();

            _settings = settings.AsSealed();

            _updateNaoLocationManagerTask = EventTask.StartNew(UpdateNaoLocationManagerAsync, TaskSchedulers.Main);

            // Each binding re-evaluates the key and availability, so entering a zone, losing
            // Bluetooth or revoking a permission all take the same path.
            Bind(settings.SafeZoneService.TransitionMonitor, t => "Inside", t => t.Inside, _ => EnableDisable());
            Bind(settings.BluetoothService, t => "IsAvailable", t => t.IsAvailable, _ => EnableDisable());
            Bind(settings.DevicePermissionsService, t => "HasBluetoothPermission", t => t.HasBluetoothPermission, _ => EnableDisable());
            Bind(settings.DevicePermissionsService, t => "HasForegroundLocationPermission", t => t.HasForegroundLocationPermission, _ => EnableDisable());
        }

        protected override void OnDisposing()
        {
            // The empty using blocks dispose each object on exit; a null _currentProvider is
            // skipped.
            using (_currentProvider)
            using (_proxyProvider)
            using (_updateNaoLocationManagerTask)
            {
            }

            base.OnDisposing();
        }

        public IControllableGeoLocationProvider GeoLocationProvider => _proxyProvider;

        /// <summary>
        /// All three conditions must hold; if one drops, the loop tears the provider down on its
        /// next pass.
        /// </summary>
        protected virtual bool IsAvailable => _settings.BluetoothService.IsAvailable && _settings.DevicePermissionsService.HasBluetoothPermission && _settings.DevicePermissionsService.HasForegroundLocationPermission;

        protected void EnableDisable() => OnSafeZoneTransition(_settings.SafeZoneService.TransitionMonitor.Inside);

        private void OnSafeZoneTransition(IEnumerable<SafeZoneTransition> transitions)
        {
            // A null or empty key means no NAO zone is active, and the loop then detaches the
            // provider.
            var key = SafeZoneService.GetFirstRegionOrSafeZoneFeatureFieldValue<string>(NaoFeature.Name, NaoFeature.Key, transitions);

            lock (SyncRoot.CheckLock()) _pendingKey = key;

            _updateNaoLocationManagerTask.Set();
        }

        private async Task UpdateNaoLocationManagerAsync(AsyncOptions asyncOptions)
        {
            var key = null as string;

            // Runs until the applied key equals the pending key and a provider is attached only
            // when one can be, so a change arriving mid-update is picked up on the next pass.
            while (true)
            {
                lock (SyncRoot.CheckLock())
                {
                    // For example, pending and current are both "A" with a provider, but Bluetooth
                    // is now off: the right side is false, so the loop runs again and detaches.
                    if (_currentKey == _pendingKey && (_currentProvider != null) == (!string.IsNullOrEmpty(_pendingKey) && IsAvailable)) break;

                    key = _pendingKey;
                }

                Tracer.For(this).Verbose($"NAO api key changed to '{key}'.");

                // The proxy is detached first so that consumers never read from a provider that is
                // about to be disposed.
                await _proxyProvider.SetInnerProviderAsync(null, asyncOptions);

                lock (SyncRoot.CheckLock())
                {
                    using (_currentManager)
                    using (_currentProvider)
                    {
                        _currentManager = null;
                        _currentProvider = null;
                    }
                }

                if (!string.IsNullOrEmpty(key) && IsAvailable)
                {
                    var manager = default(INaoLocationManager);

                    manager = CreateNaoLocationManager(key);

                    try
                    {
                        await manager.SynchronizeDataAsync(asyncOptions);
                    }
                    catch (Exception ex)
                    {
                        // The manager is never stored, so it is released here.
                        manager.Dispose();

                        Tracer.For(this).With(ex).Error("Failed to synchronize NAO data.");

                        // The current key is not updated, so the same key is retried on the
                        // next signal while it stays pending.
                        break;
                    }

                    var provider = CreateNaoGeoLocationProvider(manager);

                    // The provider is attached before high-power mode is set on the proxy.
                    await _proxyProvider.SetInnerProviderAsync(provider, asyncOptions);

                    await _proxyProvider.SetHighPowerModeAsync(asyncOptions);

                    lock (SyncRoot.CheckLock())
                    {
                        _currentManager = manager;
                        _currentProvider = provider;
                        _currentKey = key;
                    }

                    manager = null;
                    provider = null;
                }
                else
                {
                    // Recording the key lets the exit test match: with an empty key and no
                    // provider, both sides are false and the loop ends.
                    lock (SyncRoot.CheckLock()) _currentKey = key;
                }
            }
        }
    }
}
