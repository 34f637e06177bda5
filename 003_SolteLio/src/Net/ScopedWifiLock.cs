/*
 * Wraps an Android Wi-Fi lock so Acquire, Release and disposal reach the platform lock only when
 * the InterlockedFlag's TrySet or TryReset returns true.
 */
using Android.Net.Wifi;
using SolteLio.Threading;

namespace SolteLio.Net;

public sealed class ScopedWifiLock: DisposableObject
{
    private readonly WifiManager.WifiLock _wifiLick;
    private readonly InterlockedFlag      _acquired = new();

    internal ScopedWifiLock(WifiManager.WifiLock d)
    {
        _wifiLick = d;
    }

    /// <summary>
    /// Releases the lock here only if TryReset reports it held, then runs base cleanup.
    /// </summary>
    protected override void OnDisposing()
    {
        if(_acquired. TryReset())
            _wifiLick.Release();

        base.OnDisposing();
    }

   ~ScopedWifiLock()
   {
       Dispose(false);
   }

   public void Acquire()
   {
       if(_acquired.TrySet())
           _wifiLick.Acquire();
   }

   public void Release()
   {
       if(_acquired.TryReset())
           _wifiLick.Release();
   }
}
