/*
 * Forwards a geo location provider's calls to an inner provider that can be swapped at run time.
 * It remembers the last requested started and power-mode state, so a newly attached inner provider
 * can be brought to it. Fields are read and written under one lock. Calls to the inner provider
 * are made after the lock is released, through a captured reference. Subscriptions to the inner
 * provider's location changes are kept in a set that is replaced whenever the inner provider
 * changes.
 */
namespace SolteLio.Galraria.Nao
{
    using System;
    using System.Threading.Tasks;

    using SolteLio.Diagnostics;
    using SolteLio.Geography;
    using SolteLio.Threading.Tasks;

    public class ProxyNaoGeoLocationProvider : NaoGeoLocationProvider
    {
        private readonly object _syncRoot = new object();

        private bool _highPowerMode;
        private NaoGeoLocationProvider _innerProvider;
        /// <summary>
        /// Holds the subscriptions to the current inner provider; it is null after the inner
        /// provider is cleared.
        /// </summary>
        private Disposable _proxySubscriptions = new Disposable();
        private bool _started;

        /// <summary>
        /// Only detaches the inner provider; it does not stop it or change its power mode.
        /// </summary>
        public void ClearInnerProvider()
        {
            lock (_syncRoot.CheckLock())
            {
                if (_innerProvider == null)
                    return;

                using (Disposable.Capture(_proxySubscriptions))
                    _proxySubscriptions = null;

                _innerProvider = null;
            }
        }

        public override GeoLocation Current
        {
            get
            {
                lock (_syncRoot.CheckLock())
                    return _innerProvider?.Current;
            }
        }

        public override bool IsAvailable
        {
            get
            {
                // With no inner provider attached, the proxy reports itself unavailable.
                lock (_syncRoot.CheckLock())
                    return _innerProvider?.IsAvailable ?? false;
            }
        }

        [TraceAsync]
        public override async Task SetHighPowerModeAsync(
            [CancelAsync] AsyncOptions asyncOptions)
        {
            NaoGeoLocationProvider provider;
            lock (_syncRoot.CheckLock())
            {
                // The mode is recorded even when no inner provider is attached, so a later
                // SetInnerProviderAsync can replay it.
                _highPowerMode = true;
                provider = _innerProvider;
            }

            // Awaiting outside the lock keeps a slow inner call from blocking other proxy members;
            // a null provider yields a completed task.
            await (provider?.SetHighPowerModeAsync(asyncOptions) ?? Task.CompletedTask);
        }
        
        [TraceAsync]
        public async Task SetInnerProviderAsync(
            NaoGeoLocationProvider value,
            [CancelAsync] AsyncOptions asyncOptions)
        {
            bool started = false;
            bool highPowerMode = false;

            lock (_syncRoot.CheckLock())
            {
                // Setting the same provider again is a no-op, so it neither resubscribes nor
                // replays state.
                if (_innerProvider == value)
                    return;
                
                using (Disposable.Capture(_proxySubscriptions))
                {
                    if (value != null)
                    {
                        _proxySubscriptions = new Disposable();
                        _proxySubscriptions.Add(value.LocationChanged.Subscribe(OnLocationChanged));

                        // The state is snapshotted under the lock, so the replay below matches the
                        // moment the provider was attached.
                        started = _started;
                        highPowerMode = _highPowerMode;
                    }
                    else
                    {
                        _proxySubscriptions = null;
                    }
                }

                _innerProvider = value;
            }

            if (value == null)
                return;

            // Both settings are always applied explicitly. For example, after StartAsync and
            // SetLowPowerModeAsync on the proxy, a new inner provider receives StartAsync and then
            // SetLowPowerModeAsync.
            if (started)
                await value.StartAsync(asyncOptions);
            else
                await value.StopAsync(asyncOptions);
                        
            if (highPowerMode)
                await value.SetHighPowerModeAsync(asyncOptions);
            else
                await value.SetLowPowerModeAsync(asyncOptions);
        }

        [TraceAsync]
        public override async Task SetLowPowerModeAsync(
            [CancelAsync] AsyncOptions asyncOptions)
        {
            NaoGeoLocationProvider provider;
            lock (_syncRoot.CheckLock())
            {
                _highPowerMode = false;
                provider = _innerProvider;
            }

            await (provider?.SetLowPowerModeAsync(asyncOptions) ?? Task.CompletedTask);
        }
        
        [TraceAsync]
        public override async Task StartAsync(
            [CancelAsync(Priority=AsyncPriority.Normal)] AsyncOptions asyncOptions)
        {
            NaoGeoLocationProvider provider;
            lock (_syncRoot.CheckLock())
            {
                _started = true;
                provider = _innerProvider;
            }

            await (provider?.StartAsync(asyncOptions) ?? Task.CompletedTask);
        }
        
        [TraceAsync]
        public override async Task StopAsync(
            [CancelAsync(Priority=AsyncPriority.Normal)] AsyncOptions asyncOptions)
        {
            NaoGeoLocationProvider provider;
            lock (_syncRoot.CheckLock())
            {
                // The stopped state is recorded before forwarding, so a provider attached later is
                // stopped too.
                _started = false;
                provider = _innerProvider;
            }

            await (provider?.StopAsync(asyncOptions) ?? Task.CompletedTask);
        }
    }
}
