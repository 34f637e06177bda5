/*
 * Posts an action to a looper's queue through a temporary Handler and throws
 * InvalidOperationException when Post returns false.
 */
using System;
using Android.OS;
using SolteLio.Annotations;

namespace SolteLio.OS;

/// <summary>
/// Extension methods for <see cref="Looper"/>
/// </summary>
public static class LooperExtensions
{
    public static void BeginInvoke([NotNull] this global::Android.OS.Looper looper, [NotNull] Action action)
    {
        using var handler = new Handler(looper);
        if (!handler.Post(action))
            throw new InvalidOperationException("Message queue is existing.");
    }
}
