/*
 * Forwards location queries and start/stop requests to an inner provider that can be swapped at
 * runtime. The proxy remembers whether it was started, so each newly assigned inner provider is
 * started or stopped to match. It also subscribes to that provider's LocationChanged, replacing
 * any earlier subscriptions. All fields are guarded by _syncRoot, while the awaited start/stop
 * calls run after the lock is released.
 */
using System;
using System.Reactive.Disposables;
using System.Threading.Tasks;
using SolteLio.Diagnostics;
using SolteLio.Geography;
using SolteLio.Threading.Tasks;
using PostSharp.Patterns.Threading;

namespace SolteLio.Gozio
{
    public class ProxyGozioGeoLocationProvider : GozioGeoLocationProvider
    {
        private readonly object _syncRoot = new object();
        private GozioGeoLocationProvider _innerProvider;
        private bool _started;
        /// <summary>
        /// Holds the subscription to the current inner provider's LocationChanged; it is null after
        /// the inner provider is cleared.
        /// </summary>
        private Disposable _proxySubscriptions = new Disposable();

        public override GeoLocation Current
        {
            get
            {
                lock (_syncRoot.CheckLock())
                {
                    // Returns null while no inner provider is set.
                    return _innerProvider?.Current;
                }
            }
        }

        public override bool IsAvailable
        {
            get
            {
                lock (_syncRoot.CheckLock())
                {
                    return _innerProvider?.IsAvailable ?? false;
                }
            }
        }

        [Trace]
        public async Task SetInnerProviderAsync(GozioGeoLocationProvider value, [CancelAsync] AsyncOptions asyncOptions)
        {
            bool started = false;

            lock (_syncRoot.CheckLock())
            {
                // Reassigning the same provider returns early, so it is not subscribed twice.
                if (ReferenceEquals(_innerProvider, value))
                    return;

                // The old subscription container is captured before the field is replaced and
                // disposed when this block ends, so events from the previous provider stop.
                using (Disposable.Capture(_proxySubscriptions))
                {
                    if (value != null)
                    {
                        _proxySubscriptions = new Disposable();

                        _proxySubscriptions.Add(value.LocationChanged.Subscribe(OnLocationChanged));

                        // The started flag is copied under the lock, so the start/stop below
                        // matches the proxy's state at swap time.
                        started = _started;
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

            // The new provider is started or stopped outside the lock because the call is awaited.
            if (started)
                await value.StartAsync(asyncOptions);
            else
                await value.StopAsync(asyncOptions);
        }

        public void ClearInnerProvider()
        {
            lock (_syncRoot.CheckLock())
            {
                if (_innerProvider == null)
                    return;

                // Drops the event subscription only; the cleared provider is not stopped.
                using (Disposable.Capture(_proxySubscriptions))
                    _proxySubscriptions = null;

                _innerProvider = null;
            }
        }

        [Trace]
        public override async Task StartAsync([CancelAsync] AsyncOptions asyncOptions)
        {
            GozioGeoLocationProvider innerProvider;

            lock (_syncRoot.CheckLock())
            {
                // The flag is set before forwarding, so a provider assigned later is also started.
                _started = true;

                innerProvider = _innerProvider;
            }

            // With no inner provider, the call completes at once and only the flag changes.
            await (innerProvider?.StartAsync(asyncOptions) ?? Task.CompletedTask);
        }

        [Trace]
        public override async Task StopAsync([CancelAsync] AsyncOptions asyncOptions)
        {
            GozioGeoLocationProvider innerProvider;

            lock (_syncRoot.CheckLock())
            {
                _started = false;

                innerProvider = _innerProvider;
            }

            await (innerProvider?.StopAsync(asyncOptions) ?? Task.CompletedTask);
        }
    }
}
