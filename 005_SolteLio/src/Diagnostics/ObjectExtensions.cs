using System.Runtime.CompilerServices;
using System.Threading;
using PostSharp.Patterns.Contracts;

namespace SolteLio.Diagnostics;

public static class ObjectExtensions
{
    /// <summary>
    /// The tracer of an instance, as <see cref="Tracer.For{T}(T, string, string, int)"/> gives it.
    /// </summary>
    public static Tracer For<T>(this T instance, [CallerMemberName] string memberName = null, [CallerFilePath] string filePath = null,
        [CallerLineNumber] int lineNumber = 0)
    {
        return Tracer.For(instance, memberName, filePath, lineNumber);
    }

    /// <summary>
    /// The tracer of an instance with the exception attached, as <c>instance.For().With(value)</c>.
    /// </summary>
    public static Tracer With<T>(this T instance, Exception value, [CallerMemberName] string memberName = null,
        [CallerFilePath] string filePath = null, [CallerLineNumber] int lineNumber = 0)
    {
        return Tracer.For(instance, memberName, filePath, lineNumber).With(value);
    }

    /// <summary>
    /// Traces a warning on the tracer of an instance, as <c>instance.For().Warning(message)</c>.
    /// </summary>
    public static void Warning<T>(this T instance, object message, [CallerMemberName] string memberName = null,
        [CallerFilePath] string filePath = null, [CallerLineNumber] int lineNumber = 0)
    {
        Tracer.For(instance, memberName, filePath, lineNumber).Warning(message);
    }

    /// <summary>
    /// Traces a verbose message on the tracer of an instance, as <c>instance.For().Verbose(message)</c>.
    /// </summary>
    public static void Verbose<T>(this T instance, object message, [CallerMemberName] string memberName = null,
        [CallerFilePath] string filePath = null, [CallerLineNumber] int lineNumber = 0)
    {
        Tracer.For(instance, memberName, filePath, lineNumber).Verbose(message);
    }

    /// <summary>
    /// The lock is only probed and released immediately; it is not held on return, and the caller
    /// is expected to lock the returned object itself.
    /// </summary>
    public static object CheckLock([NotNull] this object syncRoot)
    {
        if (!SolteLioDiagnostics.EnableLockTimeoutChecking)
            return syncRoot;

        bool entered = false;
        try
        {
            // Waiting in several bounded slices keeps the wait from being unbounded, while a lock
            // that frees up in time still stops the loop early.
            for (int iteration = 0; iteration < SolteLioDiagnostics.LockIterations; iteration++)
            {
                // The ref overload sets entered even if an exception is raised after acquisition,
                // so the finally block can always release it.
                Monitor.TryEnter(syncRoot, SolteLioDiagnostics.LockTimeout, ref entered);
                if (entered)
                    break;
            }
            if (!entered)
                SolteLioDiagnostics.OnLockTimeout(syncRoot);
        }
        finally
        {
            if (entered)
                Monitor.Exit(syncRoot);
        }
        return syncRoot;
    }
}
