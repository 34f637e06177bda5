/*
 * Wraps a function so later calls run on the synchronization context that was current when it was
 * wrapped, not on the calling thread's.
 */
using System.Threading;

namespace SolteLio;

public static class FuncExtensions
{
    public static Func<TResult> OnSynchronizationContext<TResult>([NotNull] this Func<TResult> func)
    {
        // Captured at wrap time; if there was none, the wrapper just calls the function directly.
        var context = SynchronizationContext.Current;
        return () =>
               {
                   if (context == null || context == SynchronizationContext.Current)
                       return func();

                   var result = default(TResult);
                   // Send blocks until the delegate has run on the context, so result is set
                   // before it is returned.
                   context.Send(_ => result = func(), null);
                   return result;
               };
    }

    public static Func<T, TResult> OnSynchronizationContext<T, TResult>([NotNull] this Func<T, TResult> func)
    {
        var context = SynchronizationContext.Current;
        return arg =>
               {
                   if (context == null || context == SynchronizationContext.Current)
                       return func(arg);

                   var result = default(TResult);
                   context.Send(_ => result = func(arg), null);
                   return result;
               };
    }
}
