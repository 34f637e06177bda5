/*
 * Hands out one fixed geolocation provider whose underlying source can be swapped at run time.
 * Callers keep the proxy returned by Provider, and SetInnerProvider points that proxy at a new
 * inner provider. The proxy answers Current by asking whichever inner provider is attached. It
 * also forwards that provider's location changes through its own OnLocationChanged, so consumers
 * do not resubscribe after a swap.
 */
using SolteLio.Diagnostics;
using SolteLio.Geography;
using SolteLio.UI;
using System;
using System.Diagnostics.CodeAnalysis;

namespace SolteLio.Applications.Services
{
    public class GeoLocationProviderService : Service, IGeoLocationProviderService
    {
        /// <summary>
        /// Created once and never replaced, so the reference returned by Provider stays valid
        /// across every change of inner provider.
        /// </summary>
        private readonly ProxyGeoLocationProvider _proxyProvider = new ProxyGeoLocationProvider();

        public IGeoLocationProvider Provider
        {
            get { return _proxyProvider; }
        }

        public void SetInnerProvider([NotNull] IGeoLocationProvider value)
        {
            if (value == null) throw new ArgumentNullException(nameof(value));

            _proxyProvider.SetInnerProvider(value);
        }

        private class ProxyGeoLocationProvider : GeoLocationProvider
        {
            private readonly object _syncRoot = new object();
            private IGeoLocationProvider _innerProvider;
            private Disposable _proxySubscriptions = new Disposable();

            public override GeoLocation Current
            {
                get
                {
                    lock (_syncRoot.CheckLock())
                    {
                        // Null until an inner provider has been attached.
                        return _innerProvider?.Current;
                    }
                }
            }

            public void SetInnerProvider(IGeoLocationProvider value)
            {
                lock (_syncRoot.CheckLock())
                {
                    // Passing the provider that is already attached returns here and keeps its
                    // existing subscription, instead of subscribing to it a second time.
                    if (ReferenceEquals(_innerProvider, value))
                        return;

                    // The old subscription set is passed in before the field is reassigned, so
                    // this using block is tied to the previous subscriptions and not to the new
                    // ones.
                    using (Disposable.Capture(_proxySubscriptions))
                    {
                        if (value != null)
                        {
                            _proxySubscriptions = new Disposable();
                            _proxySubscriptions.Add(value.LocationChanged.Subscribe(OnLocationChanged));
                        }
                        else
                        {
                            // The public SetInnerProvider above rejects null, so through the
                            // service this branch is not reached.
                            _proxySubscriptions = null;
                        }
                    }

                    _innerProvider = value;
                }
            }
        }
    }
}
