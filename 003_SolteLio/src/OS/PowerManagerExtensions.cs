/*
 * Wraps a new PowerManager wake lock with the given flags and tag in a ScopedWakeLock.
 */
using Android.OS;
using SolteLio.Annotations;

namespace SolteLio.OS;

/// <summary>
/// Extensions for <see cref="PowerManager"/>
/// </summary>
public static class PowerManagerExtensions
{
    public static ScopedWakeLock CreateScopedWakeLock([NotNull] this PowerManager manager, WakeLockFlags flags, string tag)
    {
        return new ScopedWakeLock(manager.NewWakeLock(flags, tag));
    }
}
