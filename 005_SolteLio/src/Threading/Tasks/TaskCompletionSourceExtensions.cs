/*
 * Passes the outcome of one task on to a completion source, generic or not, and lets a generic
 * source be awaited directly. Each CompleteWith returns at once, and a continuation completes the
 * source later, when the task ends, whichever way it ends.
 */
using System.Runtime.CompilerServices;
using System.Threading;
using System.Threading.Tasks;

namespace SolteLio.Threading.Tasks
{
    public static class TaskCompletionSourceExtensions
    {
        /// <summary>
        /// Completes the source the way <paramref name="task"/> completes: with its exceptions, as
        /// canceled, or successfully.
        /// </summary>
        public static void CompleteWith([NotNull] this System.Threading.Tasks.TaskCompletionSource taskCompletionSource, [NotNull] Task task)
        {
            // With CancellationToken.None the continuation itself cannot be cancelled, so it runs
            // for every outcome, inline where possible on the thread that completes the task.
            task.ContinueWith(x =>
            {
                // The Try forms leave an already completed source as it is. Passing
                // InnerExceptions keeps the task's exceptions from being wrapped in a second
                // AggregateException.
                if (x.IsFaulted)
                    taskCompletionSource.TrySetException(x.Exception.InnerExceptions);
                else if (x.IsCanceled)
                    taskCompletionSource.TrySetCanceled();
                else
                    taskCompletionSource.TrySetResult();
            }, CancellationToken.None, TaskContinuationOptions.ExecuteSynchronously, TaskScheduler.Default);
        }

        public static void CompleteWith<TResult>([NotNull] this TaskCompletionSource<TResult> taskCompletionSource, [NotNull] Task<TResult> task)
        {
            task.ContinueWith(x =>
            {
                // Same branches as the non-generic form; only success differs, passing the task's
                // Result on.
                if (x.IsFaulted)
                    taskCompletionSource.TrySetException(x.Exception.InnerExceptions);
                else if (x.IsCanceled)
                    taskCompletionSource.TrySetCanceled();
                else
                    taskCompletionSource.TrySetResult(x.Result);
            }, CancellationToken.None, TaskContinuationOptions.ExecuteSynchronously, TaskScheduler.Default);
        }
    
        /// <summary>
        /// Lets a source be awaited: awaiting it awaits its Task.
        /// </summary>
        public static TaskAwaiter<TResult> GetAwaiter<TResult>([NotNull] this TaskCompletionSource<TResult> taskCompletionSource)
            => taskCompletionSource.Task.GetAwaiter();
    }
}
