using System;
using System.Threading.Tasks;
using System.Reactive.Linq;
using SolteLio.Diagnostics;
using SolteLio.Threading.Tasks;
namespace SolteLio.Selnora.Meridian
{
    /// <summary>
    /// Provides an implementation of <see cref="MeridianGeoLocationProvider"/> that
    /// proxies the operations to a <see cref="MeridianGeoLocationProvider"/> that
    /// can be provided at runtime.
    /// </summary>
    /// <remarks>Note the following with regard to the proxied provider:
    /// <remarks><list type="bullet">
    /// <item><description>It will automatically be started/stopped whenever
    /// this provider's StartAsync/StopAsync are invoked.</description></item>
    /// <item><description>The current location will be whatever that proxied
    /// provider's current location is.</description></item>
    /// <item><description>Note that changing the proxied provider will not 
    /// propogate location changes unless this provider is running.</description></item>
    /// </list></remarks></remarks>
    public class ProxyMeridianGeoLocationProvider
        : MeridianGeoLocationProvider
    {
        public ProxyMeridianGeoLocationProvider()
        {
		}
        private readonly object _syncRoot = new object();
        private MeridianGeoLocationProvider _innerProvider;
        private Disposable _proxySubscriptions = new Disposable();

        public void ClearInnerProvider()
        {
            lock (_syncRoot.CheckLock())
            {
                if (_innerProvider == null)
                    return;
                // Disposing the captured subscriptions detaches from the old provider, so no
                // further location changes are forwarded from it.
                using (Disposable.Capture(_proxySubscriptions))
                    _proxySubscriptions = null;
                _innerProvider = null;
            }
        }
        private bool _started;
		public override Geography.GeoLocation Current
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
                lock (_syncRoot.CheckLock())
                    return _innerProvider?.IsAvailable ?? false;
			}
		}
		/// <summary>
		/// Replacing the provider brings the new one into this proxy's started or stopped state;
		/// the previous provider is detached but not stopped.
		/// </summary>
		[CancelAsync]
		public async Task SetInnerProviderAsync(MeridianGeoLocationProvider value, AsyncOptions asyncOptions)
		{
			bool started = false;
			lock (_syncRoot.CheckLock())
			{
				// Setting the same provider again is a no-op, which avoids subscribing to its
				// LocationChanged twice.
				if (_innerProvider == value)
					return;
				using (Disposable.Capture(_proxySubscriptions))
				{
                    if (value != null)
                    {
                        _proxySubscriptions = new Disposable();
                        _proxySubscriptions.Add(
                            value.LocationChanged.Subscribe(OnLocationChanged));
                        // The started flag is read under the lock so it matches the provider being
                        // installed; the start or stop call itself runs outside the lock because
                        // it is awaited.
                        started = _started;
                    }
                    else
                        _proxySubscriptions = null;
				}
				_innerProvider = value;
			}
			// With a null value, only the subscriptions are released and nothing is started or
			// stopped.
			if(value != null)
            {
                if (started)
                    await value.StartAsync(asyncOptions);
                else
                    await value.StopAsync(asyncOptions);
            }

		}
		[CancelAsync]
		public override async Task StartAsync(AsyncOptions asyncOptions)
		{
            MeridianGeoLocationProvider innerProvider;
            lock (_syncRoot.CheckLock())
			{
				// The flag is set even with no inner provider, so a provider assigned later is
				// started on assignment.
				_started = true;
				innerProvider = _innerProvider;
			}
			// With no inner provider, this completes at once.
			await (innerProvider?.StartAsync(asyncOptions) ?? System.Threading.Tasks.Task.CompletedTask);
		}
		[CancelAsync]
		public override async Task StopAsync(AsyncOptions asyncOptions)
		{
            MeridianGeoLocationProvider innerProvider;
            lock (_syncRoot.CheckLock())
			{
				_started = false;
				innerProvider = _innerProvider;
			}
			await (innerProvider?.StopAsync(asyncOptions) ?? System.Threading.Tasks.Task.CompletedTask);
		}
    }
}
