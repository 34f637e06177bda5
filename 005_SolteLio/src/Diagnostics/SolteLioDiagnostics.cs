/*
 * Gathers the library's diagnostic switches and the observable streams that report lock timeouts,
 * undisposed or finalized objects, abandoned awaits, invoke timeouts and unobserved faults. Each
 * switch combines a process-wide flag with an AsyncLocal override, so one flow of execution can
 * turn a check off for itself without touching the others. Internal On methods publish to the
 * subjects and swallow any exception. The Use and Suppress methods change the flow's value and
 * return a disposable that puts the previous one back. Each event carries a context string, read
 * from the reporting flow or passed in by the caller.
 */
using System;
using System.Diagnostics;
using System.Reactive.Concurrency;
using System.Threading;
using SolteLio.Reactive.Subjects;
using SolteLio.Threading;
using PostSharp.Patterns.Contracts;

namespace SolteLio.Diagnostics;

public static class SolteLioDiagnostics
{
    #region Tracking

    // A context field is kept per execution context using AsyncLocal. This allows dispose, finalizer and lock events to be tracked
    // within specific execution contexts -- such as a test case -- by setting the context at its start and restoring it when it completes.
    private static readonly AsyncLocal<string?> ContextAsyncLocal = new AsyncLocal<string?>();
    /// <summary>
    /// A null value means this flow holds no override. A Suppress method stores false, and only its
    /// restore puts null back.
    /// </summary>
    private static readonly AsyncLocal<bool?> EnableDisposeTrackingAsyncLocal = new AsyncLocal<bool?>();
    /// <summary>
    /// Unlike the switches, the counter has no process-wide value, so a flow that never assigned it
    /// reads null.
    /// </summary>
    private static readonly AsyncLocal<InterlockedInt32> DisposeTrackingCounterAsyncLocal = new AsyncLocal<InterlockedInt32>();
    private static readonly AsyncLocal<bool?> EnableFinalizerTrackingAsyncLocal = new AsyncLocal<bool?>();
    private static readonly AsyncLocal<bool?> EnableLockTimeoutCheckingAsyncLocal = new AsyncLocal<bool?>();
    private static readonly AsyncLocal<bool?> EnableTaskCompletionSourceAwaitCheckingAsyncLocal = new AsyncLocal<bool?>();
    private static readonly AsyncLocal<bool?> EnableThreadInvokeTimeoutCheckingAsyncLocal = new AsyncLocal<bool?>();
    private static readonly AsyncLocal<bool?> EnableUnobservedFaultableTrackingAsyncLocal = new AsyncLocal<bool?>();

    private static readonly WeakSubject<(string? Context, object SyncRoot)> LockTimedOutSubject = new WeakSubject<(string? Context, object SyncRoot)>();
    private static readonly WeakSubject<(string? Context, object Object, StackTrace StackTrace)> ObjectFinalizedSubject = new WeakSubject<(string? Context, object Object, StackTrace StackTrace)>();
    private static readonly WeakSubject<(string? Context, object Object, StackTrace StackTrace)> ObjectNotDisposedSubject = new WeakSubject<(string? Context, object Object, StackTrace StackTrace)>();
    private static readonly WeakSubject<(string? Context, StackTrace StackTrace)> TaskCompletionSourceAwaitAbandonedSubject = new WeakSubject<(string? Context, StackTrace StackTrace)>();
    private static readonly WeakSubject<(string? Context, IDispatcher Dispatcher)> ThreadInvokeTimedOutSubject = new WeakSubject<(string? Context, IDispatcher Dispatcher)>();
    private static readonly WeakSubject<(string? Context, StackTrace StackTrace)> UnobservedFaultableSubject = new WeakSubject<(string? Context, StackTrace StackTrace)>();

    /// <summary>
    /// Process-wide flags, written by the setters below; each getter also consults the flow's
    /// override.
    /// </summary>
    private static bool _enableDisposeTracking;
    private static bool _enableFinalizerTracking;
    private static bool _enableLockTimeoutChecking;
    private static bool _enableTaskCompletionSourceAwaitChecking;
    private static bool _enableThreadInvokeTimeoutChecking;
    private static bool _enableUnobservedFaultableTracking;

    public static bool EnableDisposeTracking
    {
        // The override can only switch a check off: global true with no override gives true,
        // global true with false gives false, and global false gives false whatever the flow
        // holds.
        get => _enableDisposeTracking && (EnableDisposeTrackingAsyncLocal.Value ?? true);
        set => _enableDisposeTracking = value;
    }

    public static InterlockedInt32 DisposeTrackingCounter
    {
        get => DisposeTrackingCounterAsyncLocal.Value!;
        // Assigning it affects only this flow and flows started from it afterwards. A value set
        // inside an awaited async method is not seen by the caller after that method returns.
        set => DisposeTrackingCounterAsyncLocal.Value = value;
    }

    public static bool EnableFinalizerTracking
    {
        get => _enableFinalizerTracking && (EnableFinalizerTrackingAsyncLocal.Value ?? true);
        set => _enableFinalizerTracking = value;
    }

    public static bool EnableLockTimeoutChecking
    {
        get => _enableLockTimeoutChecking && (EnableLockTimeoutCheckingAsyncLocal.Value ?? true);
        set => _enableLockTimeoutChecking = value;
    }

    public static bool EnableTaskCompletionSourceAwaitChecking
    {
        get => _enableTaskCompletionSourceAwaitChecking && (EnableTaskCompletionSourceAwaitCheckingAsyncLocal.Value ?? true);
        set => _enableTaskCompletionSourceAwaitChecking = value;
    }

    public static bool EnableThreadInvokeTimeoutChecking
    {
        get => _enableThreadInvokeTimeoutChecking && (EnableThreadInvokeTimeoutCheckingAsyncLocal.Value ?? true);
        set => _enableThreadInvokeTimeoutChecking = value;
    }

    public static bool EnableUnobservedFaultableTracking
    {
        get => _enableUnobservedFaultableTracking && (EnableUnobservedFaultableTrackingAsyncLocal.Value ?? true);
        set => _enableUnobservedFaultableTracking = value;
    }

    /// <summary>
    /// Null unless UseContext has set it in this flow or in one this flow was started from.
    /// </summary>
    public static string? Context => ContextAsyncLocal.Value;

    // Using low iterations and a longer timeout ensures that the CPU isn't stressed while lock timeouts are tracked, while still
    // allowing time for a potential deadlock to resolve.
    private static TimeSpan _LockTimeout = TimeSpan.FromSeconds(5);

    /// <summary>
    /// CheckLock tries up to LockIterations times, waiting LockTimeout each time, before it
    /// reports. With the defaults that is two rounds of five seconds, ten seconds in all, and then
    /// LockTimedOut is raised.
    /// </summary>
    private static int _LockIterations = 2;

    public static IObservable<(string? Context, object SyncRoot)> LockTimedOut => LockTimedOutSubject.Subscriber;

    /// <summary>
    /// The PostSharp contract rejects values below one, so CheckLock always makes at least one
    /// attempt.
    /// </summary>
    [GreaterThan(0)]
    public static int LockIterations
    {
        get => _LockIterations;
        set => _LockIterations = value;
    }

    [GreaterThanTimeSpanZero]
    public static TimeSpan LockTimeout
    {
        get => _LockTimeout;
        set => _LockTimeout = value;
    }

    public static IObservable<(string? Context, object Object, StackTrace StackTrace)> ObjectFinalized => ObjectFinalizedSubject.Subscriber;

    public static IObservable<(string? Context, object Object, StackTrace StackTrace)> ObjectNotDisposed => ObjectNotDisposedSubject.Subscriber;

    /// <summary>
    /// An indication that a <see cref="TaskCompletionSource{TResult}"/> instance is awaited directly or indirectly, which is
    /// likely to result in difficult to diagnose deadlocks.
    /// </summary>
    public static IObservable<(string? Context, StackTrace StackTrace)> TaskCompletionSourceAwaitAbandoned => TaskCompletionSourceAwaitAbandonedSubject.Subscriber;

    private static int _ThreadInvokeIterations = 2;

    private static TimeSpan _ThreadInvokeTimeout = TimeSpan.FromSeconds(5);

    /// <summary>
    /// An indication that a <see cref="IDispatcher"/> failed to start invocation within <see cref="ThreadInvokeTimeout"/>, which is
    /// generally caused by a deadlock between threads, the result of invokes on threads that are preempted and no longer executing
    /// (e.g., Thread.Suspend()), or exhaustion of the worker thread pool.
    /// </summary>
    public static IObservable<(string? Context, IDispatcher Dispatcher)> ThreadInvokeTimedOut => ThreadInvokeTimedOutSubject.Subscriber;

    /// <summary>
    /// Same contract as LockIterations: values below one are rejected.
    /// </summary>
    [GreaterThan(0)]
    public static int ThreadInvokeIterations
    {
        get => _ThreadInvokeIterations;
        set => _ThreadInvokeIterations = value;
    }

    [GreaterThanTimeSpanZero]
    public static TimeSpan ThreadInvokeTimeout
    {
        get => _ThreadInvokeTimeout;
        set => _ThreadInvokeTimeout = value;
    }
    public static IObservable<(string? Context, StackTrace StackTrace)> UnobservedFaultable => UnobservedFaultableSubject.Subscriber;

    /// <summary>
    /// Reads the context from the current flow. The methods that take the context as an argument
    /// can instead report one captured earlier.
    /// </summary>
    internal static void OnLockTimeout(object syncRoot)
    {
        try
        {
            // The catch-all keeps an observer's exception from reaching the code that hit the
            // timeout, such as CheckLock, which would otherwise throw from inside its own check.
            LockTimedOutSubject.OnNext((ContextAsyncLocal.Value, syncRoot));
        }
        catch
        {
        }
    }

    /// <summary>
    /// Takes an explicit context. An exception thrown by an observer is dropped here as well, so
    /// reporting never fails the caller.
    /// </summary>
    internal static void OnObjectFinalized(string? context, object obj, StackTrace stackTrace)
    {
        try
        {
            ObjectFinalizedSubject.OnNext((context, obj, stackTrace));
        }
        catch
        {
        }
    }

    internal static void OnObjectNotDisposed(string? context, object obj, StackTrace stackTrace)
    {
        try
        {
            ObjectNotDisposedSubject.OnNext((context, obj, stackTrace));
        }
        catch
        {
        }
    }

    internal static void OnTaskCompletionSourceAwaitAbandoned(string? context, StackTrace stackTrace)
    {
        try
        {
            TaskCompletionSourceAwaitAbandonedSubject.OnNext((context, stackTrace));
        }
        catch
        {
        }
    }

    /// <summary>
    /// Like OnLockTimeout, this takes the context from the flow doing the reporting.
    /// </summary>
    internal static void OnThreadInvokeTimeout(IDispatcher dispatcher)
    {
        try
        {
            ThreadInvokeTimedOutSubject.OnNext((ContextAsyncLocal.Value, dispatcher));
        }
        catch
        {
        }
    }

    internal static void OnUnobservedFaultable(string? context, StackTrace stackTrace)
    {
        try
        {
            UnobservedFaultableSubject.OnNext((context, stackTrace));
        }
        catch
        {
        }
    }

    /// <summary>
    /// Sets the flow's context and returns a disposable that restores the one seen on entry, which
    /// may be null. Disposing nested scopes in reverse order unwinds them correctly; disposing them
    /// out of order restores a stale value.
    /// </summary>
    public static IDisposable UseContext(string context)
    {
        string? current = ContextAsyncLocal.Value;
        ContextAsyncLocal.Value = context;
        return Disposable.Delegate(() => ContextAsyncLocal.Value = current);
    }

    /// <summary>
    /// Turns dispose tracking off for this flow, and for flows it starts, until the returned
    /// disposable is disposed; the global flag stays as it was. The other Suppress methods work the
    /// same way for their own switches.
    /// </summary>
    public static IDisposable SuppressDisposeTracking()
    {
        // Saving the raw nullable instead of the effective switch lets disposal return the flow to
        // having no override at all, rather than pinning it to true.
        bool? current = EnableDisposeTrackingAsyncLocal.Value;
        EnableDisposeTrackingAsyncLocal.Value = false;
        return Disposable.Delegate(() => EnableDisposeTrackingAsyncLocal.Value = current);
    }

    public static IDisposable SuppressFinalizerTracking()
    {
        bool? current = EnableFinalizerTrackingAsyncLocal.Value;
        EnableFinalizerTrackingAsyncLocal.Value = false;
        return Disposable.Delegate(() => EnableFinalizerTrackingAsyncLocal.Value = current);
    }

    public static IDisposable SuppressLockTimeoutChecking()
    {
        bool? current = EnableLockTimeoutCheckingAsyncLocal.Value;
        EnableLockTimeoutCheckingAsyncLocal.Value = false;
        return Disposable.Delegate(() => EnableLockTimeoutCheckingAsyncLocal.Value = current);
    }

    public static IDisposable SuppressTaskCompletionSourceAwaitChecking()
    {
        bool? current = EnableTaskCompletionSourceAwaitCheckingAsyncLocal.Value;
        EnableTaskCompletionSourceAwaitCheckingAsyncLocal.Value = false;
        return Disposable.Delegate(() => EnableTaskCompletionSourceAwaitCheckingAsyncLocal.Value = current);
    }

    public static IDisposable SuppressThreadInvokeTimeoutChecking()
    {
        bool? current = EnableThreadInvokeTimeoutCheckingAsyncLocal.Value;
        EnableThreadInvokeTimeoutCheckingAsyncLocal.Value = false;
        return Disposable.Delegate(() => EnableThreadInvokeTimeoutCheckingAsyncLocal.Value = current);
    }

    public static IDisposable SuppressUnobservedFaultableTracking()
    {
        bool? current = EnableUnobservedFaultableTrackingAsyncLocal.Value;
        EnableUnobservedFaultableTrackingAsyncLocal.Value = false;
        return Disposable.Delegate(() => EnableUnobservedFaultableTrackingAsyncLocal.Value = current);
    }
    #endregion Tracking
}
