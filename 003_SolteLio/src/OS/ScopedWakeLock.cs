/*
 * Wraps an Android wake lock so Acquire, Release and disposal reach the platform lock only when
 * the InterlockedFlag's TrySet or TryReset returns true.
 */
using Android.OS;
using SolteLio.Threading;

namespace SolteLio.OS;

public sealed class ScopedWakeLock: DisposableObject
{
    private readonly PowerManager.WakeLock _wakeLock;
    private readonly InterlockedFlag       _acquired = new();

    internal ScopedWakeLock(PowerManager.WakeLock d)
    {
        _wakeLock = d;
    }

    /// <summary>
    /// Releases the lock here only if TryReset reports it held, then runs base cleanup.
    /// </summary>
    protected override void OnDisposing()
    {
        if(_acquired. TryReset())
            _wakeLock.Release();

        base.OnDisposing();
    }

   ~ScopedWakeLock()
   {
       Dispose(false);
   }

   public void Acquire()
   {
       if(_acquired.TrySet())
           _wakeLock.Acquire();
   }

   public void Release()
   {
       if(_acquired.TryReset())
           _wakeLock.Release();
   }
}
