/*
 * HandlerThread whose thread, once its looper is prepared, gets a DispatcherSynchronizationContext
 * backed by its own looper, so continuations captured there are posted back to this looper.
 * StartNew creates and starts the thread in one call. Disposing with disposing set to true asks
 * the looper to quit safely, gated by the Disposable's guard, before the base disposal runs.
 */
using System;
using System.Threading;
using Android.OS;
using SolteLio.Threading;

namespace SolteLio.OS;

public class HandlerThreadEx : HandlerThread
{
    public static HandlerThreadEx StartNew(string name)
    {
        var thread = new HandlerThreadEx(name);
        thread.Start();
        return thread;
    }

    private readonly Disposable _disposable = new();

    public HandlerThreadEx(IntPtr handle, Android.Runtime.JniHandleOwnership transfer)
        : base(handle, transfer)
    {
    }

    public HandlerThreadEx(string name)
        : base(name)
    {
    }

    public HandlerThreadEx(string name, int priority)
        : base(name, priority)
    {
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing && _disposable.Guard())
            using (_disposable)
                QuitSafely();
        base.Dispose(disposing);
    }

    protected override void OnLooperPrepared()
    {
        base.OnLooperPrepared();
        // Looper is available only after preparation, which is why this runs here and not in a
        // constructor.
        SynchronizationContext.SetSynchronizationContext(new DispatcherSynchronizationContext(LooperDispatcher.ForLooper(Looper!)));
    }
}
