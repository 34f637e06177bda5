/*
 * Dispatcher that posts actions to an Android Looper. Main targets the main looper, ForLooper and
 * ForThread target a given one, and Current is cached per thread for the calling thread's looper.
 * Caller has no looper, so it treats every thread as current and posts to whichever looper the
 * caller runs on.
 */
using System;
using Android.OS;
using SolteLio.Threading;

namespace SolteLio.OS;

public sealed class LooperDispatcher : Dispatcher
{
    public static readonly LooperDispatcher Caller = new(null);
    public static readonly LooperDispatcher Main = new(global::Android.OS.Looper.MainLooper);
    /// <summary>
    /// One instance per thread, created on first use of Current on that thread.
    /// </summary>
    [ThreadStatic]
    private static LooperDispatcher? _current;

    /// <summary>
    /// On a thread without a looper MyLooper gives null, so the cached instance behaves like
    /// Caller.
    /// </summary>
    public static LooperDispatcher Current => _current ?? (_current = new LooperDispatcher(global::Android.OS.Looper.MyLooper()));

    public static LooperDispatcher ForLooper([NotNull] Looper looper)
    {
        return new LooperDispatcher(looper);
    }

    public static LooperDispatcher ForThread([NotNull] HandlerThread thread)
    {
        return new LooperDispatcher(thread.Looper!);
    }

    private readonly Looper? _looper;

    private LooperDispatcher(Looper? looper)
    {
        _looper = looper;
    }

    /// <summary>
    /// Compares Java thread ids; a null looper always counts as the current thread.
    /// </summary>
    protected override bool IsCurrentThread => _looper is null || Java.Lang.Thread.CurrentThread()!.Id == _looper.Thread.Id;

    /// <summary>
    /// A null looper falls back to the calling thread's looper, which must exist.
    /// </summary>
    public override void BeginInvoke(Action action)
    {
        (_looper ?? Looper.MyLooper()!).BeginInvoke(action);
    }
}
