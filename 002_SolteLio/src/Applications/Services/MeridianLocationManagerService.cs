/*
 * Keeps one Meridian location manager and geolocation provider in step with the Meridian feature
 * fields of the safe zones the device is in, and exposes them through a proxy provider that stays
 * the same object. Changes to zone membership, Bluetooth availability or the two permissions all
 * lead to EnableDisable, which stores the key, token, endpoint and analytics flag as pending
 * values under SyncRoot and signals a background event task. That task, on the main scheduler,
 * compares the pending values with the applied ones. When they differ, it detaches and disposes
 * the old manager and provider, then builds new ones through the abstract factory methods if a key
 * and token exist and the device is available.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using SolteLio.Annotations;
using SolteLio.Applications;
using SolteLio.Diagnostics;
using SolteLio.Geography;
using SolteLio.Threading.Tasks;
using SolteLio.UI;
using SolteLio.Selnora.Meridian;
using SolteLio.SafeZone.Selnora.Meridian;
using SolteLio.SafeZone.Core.Application;

namespace SolteLio.Applications.Services
{
    /// <summary>
    /// Provides location services via Selnora Meridian
    /// </summary>
    public abstract class MeridianLocationManagerService : Service
    {
        protected MeridianLocationManagerService([NotNull] MeridianLocationManagerServiceSettings settings)
        {
            settings.AsSealed();
            _settings = settings;
            // The task is created before the bindings, so any EnableDisable they trigger has a
            // task to signal.
            _updateMeridianLocationManagerTask = EventTask.StartNew(this.UpdateMeridianLocationManagerAsync, TaskSchedulers.Main);
            this.Bind(settings.SafeZoneService.TransitionMonitor, x => nameof(x.Inside), x => x.Inside, _ => EnableDisable());
            this.Bind(settings.BluetoothService, x => nameof(x.IsAvailable), x => x.IsAvailable, _ => EnableDisable());
            this.Bind(settings.DevicePermissionsService, x => nameof(x.HasBluetoothPermission), x => x.HasBluetoothPermission, _ => EnableDisable());
            this.Bind(settings.DevicePermissionsService, x => nameof(x.HasForegroundLocationPermission), x => x.HasForegroundLocationPermission, _ => EnableDisable());
        }

        private readonly MeridianLocationManagerServiceSettings _settings;
        /// <summary>
        /// Callers hold only this proxy; its inner provider is swapped, so their reference stays
        /// valid while the manager is rebuilt.
        /// </summary>
        private readonly ProxyMeridianGeoLocationProvider _proxyProvider = new ProxyMeridianGeoLocationProvider();
        private readonly EventTask _updateMeridianLocationManagerTask;

        /// <summary>
        /// The current fields record the last applied values; _configuredToken keeps the token
        /// first passed to ConfigureMeridian and is never cleared.
        /// </summary>
        private string _currentKey;
        private string _currentToken;
        private string _currentEndpoint;
        private string _configuredToken;
        private IMeridianLocationManager _currentManager;
        private MeridianGeoLocationProvider _currentProvider;

        /// <summary>
        /// The pending fields are written by OnSafeZoneTransition and read by the update task, both
        /// under SyncRoot.
        /// </summary>
        private string _pendingKey;
        private string _pendingToken;
        private string _pendingEndpoint;
        private bool _useAnalytics;

        protected override void OnDisposing()
        {
            // Stacked usings with an empty body dispose in reverse order (task, then proxy, then
            // provider); a null provider is skipped.
            using (_currentProvider)
            using (_proxyProvider)
            using (_updateMeridianLocationManagerTask)
            {
            }

            base.OnDisposing();
        }

        public IControllableGeoLocationProvider GeoLocationProvider => _proxyProvider;

        /// <summary>
        /// All three must hold; the update task checks this again when deciding whether a provider
        /// should exist.
        /// </summary>
        protected virtual bool IsAvailable => _settings.BluetoothService.IsAvailable && _settings.DevicePermissionsService.HasBluetoothPermission && _settings.DevicePermissionsService.HasForegroundLocationPermission;

        protected void EnableDisable()
        {
            this.OnSafeZoneTransition(_settings.SafeZoneService.TransitionMonitor.Inside);
        }

        private void OnSafeZoneTransition(IEnumerable<SafeZoneTransition> transitions)
        {
            var key = SafeZoneService.GetFirstRegionOrSafeZoneFeatureFieldValue<string>(MeridianFeature.Name, MeridianFeature.Key, transitions);
            var token = SafeZoneService.GetFirstRegionOrSafeZoneFeatureFieldValue<string>(MeridianFeature.Name, MeridianFeature.Token, transitions);
            var endpoint = SafeZoneService.GetFirstRegionOrSafeZoneFeatureFieldValue<string>(MeridianFeature.Name, MeridianFeature.Endpoint, transitions);
            // A missing useAnalytics value counts as false.
            var useAnalytics = SafeZoneService.GetFirstRegionOrSafeZoneFeatureFieldValue<bool?>(MeridianFeature.Name, MeridianFeature.UseAnalytics, transitions) ?? false;

            // Empty strings become null so that "" and null compare equal in the update task;
            // endpoint is not normalized, so "" and null endpoints differ.
            if (string.IsNullOrEmpty(key))
                key = null;

            if (string.IsNullOrEmpty(token))
                token = null;

            lock (this.SyncRoot)
            {
                _pendingKey = key;
                _pendingToken = token;
                _pendingEndpoint = endpoint;
                _useAnalytics = useAnalytics;
            }

            _updateMeridianLocationManagerTask.Set();
        }

        async private Task UpdateMeridianLocationManagerAsync([CancelAsync] AsyncOptions asyncOptions)
        {
            string pendingKey;
            string pendingToken;
            string pendingEndpoint;
            string configuredToken;
            bool useAnalytics;

            // Example: key and token unchanged while Bluetooth turns off, so a provider exists but
            // should not, the check fails and the rebuild below tears it down.
            lock (this.SyncRoot)
            {
                // Only key, token, endpoint and whether a provider should be attached are compared,
                // so a change to useAnalytics alone does not rebuild the manager.
                if (this._currentKey == this._pendingKey && this._currentToken == this._pendingToken && this._currentEndpoint == this._pendingEndpoint
                    && (this._currentProvider != null) == (!string.IsNullOrEmpty(this._pendingToken) && !string.IsNullOrEmpty(this._pendingKey) && this.IsAvailable))
                    return;

                pendingKey = this._pendingKey;
                pendingToken = this._pendingToken;
                pendingEndpoint = this._pendingEndpoint;
                configuredToken = this._configuredToken;
                useAnalytics = this._useAnalytics;
            }

            this.Tracer().Verbose($"Meridian token/key/endpoint is now '{pendingToken}'/'{pendingKey}'/'{pendingEndpoint}.");

            // The provider is detached from the proxy before disposal, so consumers never reach a
            // disposed provider.
            await _proxyProvider.SetInnerProviderAsync(null, asyncOptions);

            lock (this.SyncRoot)
            {
                // The old manager and provider are disposed at the end of the using blocks, after
                // the fields are cleared; null values are skipped.
                using (var manager = _currentManager)
                using (var provider = _currentProvider)
                {
                    this._currentManager = null;
                    this._currentProvider = null;
                }
            }

            if (!string.IsNullOrEmpty(pendingToken) && !string.IsNullOrEmpty(pendingKey) && this.IsAvailable)
            {
                // After the first configuration, a new token, endpoint or analytics flag is not
                // applied, but a manager and provider are still built with the new key and token.
                if (configuredToken != null)
                {
                    // meridian does not permit changing config after it's been configured
                    this.Tracer().Warning("Meridian doesn't support changing settings after being configured.");
                }
                else
                {
                    this.ConfigureMeridian(pendingToken, useAnalytics, pendingEndpoint);
                }

                var manager = this.CreateMeridianLocationManager(pendingKey);
                var provider = this.CreateMeridianGeoLocationProvider(manager, pendingToken);

                // The new provider is attached to the proxy before it is recorded as current.
                await _proxyProvider.SetInnerProviderAsync(provider, asyncOptions);

                lock (this.SyncRoot)
                {
                    this._currentManager = manager;
                    this._currentProvider = provider;
                    this._currentKey = pendingKey;
                    this._currentToken = pendingToken;
                    this._currentEndpoint = pendingEndpoint;
                    if (this._configuredToken == null)
                        this._configuredToken = pendingToken;
                }
            }
            else
            {
                // Recording the values with no provider lets an unchanged, unusable state return
                // early on the next signal.
                lock (this.SyncRoot)
                {
                    this._currentKey = pendingKey;
                    this._currentToken = pendingToken;
                    this._currentEndpoint = pendingEndpoint;
                }
            }
        }

        protected abstract void ConfigureMeridian([NotNull] string token, bool useAnalytics, [CanBeNull] string endpoint);

        protected abstract MeridianGeoLocationProvider CreateMeridianGeoLocationProvider([NotNull] IMeridianLocationManager manager, [NotEmpty] string token);

        protected abstract IMeridianLocationManager CreateMeridianLocationManager([NotNull] string key);
    }
}
