using PostSharp.Patterns.Contracts;
using System.Threading;

namespace SolteLio;

/// <summary>
/// Static methods which act on actions (lambdas etc).
/// </summary>
public static class Actions
{
    /// <summary>
    /// An empty action because a literal does not implicitly convert to an anonymous delegate due to the lack of an implicit cast operator.
    /// </summary>
    public static void Empty() { }

    /// <summary>
    /// An empty action because a literal does not implicitly convert to an anonymous delegate due to the lack of an implicit cast operator.
    /// </summary>
    public static void Empty<T>(T value) { }

    /// <summary>
    /// Returns an action which will call the specified action on the capturing context at the time.
    /// </summary>
    public static Action OnSynchronizationContext([NotNull] Action action)
    {
        return OnSynchronizationContext(action, false);
    }

    /// <summary>
    /// Returns an action which will call the specified action on the capturing context at the time.
    /// </summary>
    public static Action OnSynchronizationContext([NotNull] Action action, bool useSend)
    {
        // The context is read when the wrapper is built, not when it runs, so a wrapper made on a
        // UI thread keeps posting back to that thread.
        var context = SynchronizationContext.Current;

        return (() =>
        {
            // Running inline when already on the captured context avoids a needless hop, and with
            // Send it avoids blocking on a context that is waiting for this thread.
            if (context is null || context == SynchronizationContext.Current)
            {
                action();
            }
            else
            {
                if (useSend)
                {
                    // Send blocks the caller until the action has run on the context; Post returns
                    // at once and the action runs later.
                    context.Send(_ => action(), null);
                }
                else
                {
                    context.Post(_ => action(), null);
                }
            }
        });
    }

    /// <summary>
    /// Returns an action which will call the specified action on the capturing context at the time.
    /// </summary>
    public static Action<T> OnSynchronizationContext<T>([NotNull] Action<T> action)
    {
        return OnSynchronizationContext(action, false);
    }

    /// <summary>
    /// Returns an action which will call the specified action on the capturing context at the time.
    /// </summary>
    public static Action<T> OnSynchronizationContext<T>([NotNull] Action<T> action, bool useSend)
    {
        // Same capture rule as the non-generic overload: the context is fixed when the wrapper is
        // created.
        var context = SynchronizationContext.Current;

        return (obj =>
        {
            if (context is null || context == SynchronizationContext.Current)
            {
                action(obj);
            }
            else
            {
                if (useSend)
                {
                    context.Send(_ => action(obj), null);
                }
                else
                {
                    // The argument is captured in the lambda, so the value seen later is the one
                    // passed to the wrapper call.
                    context.Post(_ => action(obj), null);
                }
            }
        });
    }

    /// <summary>
    /// Returns an action which has a weak reference to the specified action.  The action will no-longer do anything when the action is collected.
    /// </summary>
    public static Action Weak([NotNull] Action action)
    {
        // Only the delegate is held weakly; if nothing else references it, it can be collected and
        // the wrapper then does nothing.
        var weakAction = new WeakReference<Action>(action);

        return (() => { weakAction.AsStrong()?.Invoke(); });
    }
}
