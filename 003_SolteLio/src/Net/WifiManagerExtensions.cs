/*
 * Wraps a new WifiManager lock of the given mode and tag in a ScopedWifiLock.
 */
using Android.Net;
using Android.Net.Wifi;
using SolteLio.Annotations;

namespace SolteLio.Net;

/// <summary>
/// Extensions for <see cref="WifiManager"/>
/// </summary>
public static class WifiManagerExtensions
{
    public static ScopedWifiLock CreateScopedWakeLock([NotNull] this WifiManager wifiManager, WifiMode lockMode, string tag)
    {
        return new ScopedWifiLock(wifiManager.CreateWifiLock(lockMode, tag));
    }
}
