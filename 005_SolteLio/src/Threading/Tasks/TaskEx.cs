using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Threading.Tasks;
using PostSharp.Patterns.Contracts;

namespace SolteLio.Threading.Tasks
{
    /// <summary>
    /// Provides helper methods for managing tasks within SolteLio libraries.
    /// </summary>
    public static class TaskEx
    {

        /// <summary>
        /// Returns an awaitable that that clears the current <see cref="SynchronizationContext"/>
        /// when awaited.
        /// </summary>
        public static ClearAwaitable Clear() => new ClearAwaitable();

        /// <summary>
        /// Creates a <see cref="Task"/> that completes after a specified due time.
        /// </summary>
        /// <param name="dueTime"></param>
        /// <returns></returns>
        public static Task Delay(TimeSpan dueTime) => Delay(dueTime, CancellationToken.None);

        /// <summary>
        /// A <see cref="Task{Boolean}"/> that completes in the 
        /// <see cref="TaskStatus.RanToCompletion"/> state with a result of <see langword="false"/>.
        /// </summary>
        public static readonly Task<bool> FalseResult = Task.FromResult(false);

        /// <summary>
        /// Creates a <see cref="Task"/> that completes after a specified due time, and has the
        /// option to be cancelled prior to completion.
        /// </summary>
        /// <param name="dueTime"></param>
        /// <param name="cancellationToken"></param>
        /// <returns></returns>
        public static async Task Delay([InfiniteOrGreaterThanOrEqualToTimeSpanZero] TimeSpan dueTime, CancellationToken cancellationToken)
        {
            // A token that is already cancelled throws synchronously inside the async method, so
            // the returned task ends up cancelled rather than starting a timer.
            if (cancellationToken.IsCancellationRequested) { throw new OperationCanceledException(); }

            // A zero delay completes at once without allocating a timer or registration. This
            // check comes after the cancellation check, so a cancelled token still wins over a
            // zero delay.
            if (dueTime == TimeSpan.Zero)
                return;

            // The task only completes through the timer callback or the cancellation callback;
            // both use TrySet so whichever fires second is ignored instead of throwing.
            var tcs = new TaskCompletionSource();

            TimerEx timer = null;
            IDisposable registration = null;

            // The disposers close over the variables rather than their values, so they dispose
            // whatever timer and registration exist when the await finishes, including when either
            // was never created.
            using (Disposable.Delegate(() => timer?.Dispose()))
            using (Disposable.Delegate(() => registration?.Dispose()))
            {
                // With an infinite due time no timer is created, so the task can only end through
                // cancellation; with a token that cannot be cancelled the await never completes.
                if (dueTime != Timeout.InfiniteTimeSpan)
                    timer = new TimerEx(() => tcs.TrySetResult());

                // Tokens that can never be cancelled are skipped to avoid a useless registration.
                if (cancellationToken.CanBeCanceled)
                    registration = cancellationToken.RegisterSafe(() => tcs.TrySetCanceled());

                // The timer is armed only after the cancellation registration exists, and with an
                // infinite period so it fires once.
                timer?.Change(dueTime, Timeout.InfiniteTimeSpan);

                // Awaiting inside the using blocks keeps the timer and registration alive until
                // the delay ends; both are then disposed on every path, including cancellation.
                await tcs.Task;
            }
        }

        /// <summary>
        /// Creates a <see cref="Task"/> that is completed due to cancellation with a specified cancellation token.
        /// </summary>
        /// <param name="cancellationToken"></param>
        /// <returns></returns>
        public static Task FromCanceled(CancellationToken cancellationToken)
        {
            // Task.FromCanceled only accepts a token that is cancelled. For any other token,
            // including CancellationToken.None, a cancelled task is built by hand instead, and it
            // does not carry the given token.
            if (cancellationToken.IsCancellationRequested)
                return Task.FromCanceled(cancellationToken);

            // Same fallback as the non-generic overload: the resulting task is cancelled but not
            // tied to the token.
            var tcs = new TaskCompletionSource();
            tcs.SetCanceled();
            return tcs.Task;
        }

        /// <summary>
        /// Creates a <see cref="Task{TResult}"/> that is completed due to cancellation with a specified cancellation token.
        /// </summary>
        public static Task<TResult> FromCanceled<TResult>(CancellationToken cancellationToken)
        {
            if (cancellationToken.IsCancellationRequested)
                return Task.FromCanceled<TResult>(cancellationToken);

            var tcs = new TaskCompletionSource<TResult>();
            tcs.SetCanceled();
            return tcs.Task;
        }

        /// <summary>
        /// Creates a <see cref="Task"/> that's completed exceptionally with the specified exception.
        /// </summary>
        public static Task FromException([NotNull] Exception exception)
        {
            switch (exception)
            {
                // Cancellation is reported as a cancelled task rather than a faulted one, so
                // awaiting it throws OperationCanceledException as expected.
                case OperationCanceledException operationCanceledException:
                    return FromCanceled(operationCanceledException.CancellationToken);

                // The aggregate is flattened one level so each inner exception becomes its own
                // fault, instead of nesting an aggregate inside the task's own AggregateException.
                case AggregateException aggregateException:
                    return FromExceptions(aggregateException.InnerExceptions);

                default:
                    return Task.FromException(exception);
            }
        }

        /// <summary>
        /// Creates a <see cref="Task{TResult}"/> that's completed exceptionally with the specified exception.
        /// </summary>
        public static Task<TResult> FromException<TResult>([NotNull] Exception exception)
        {
            switch (exception)
            {
                // Same mapping as the non-generic overload: cancellation becomes a cancelled task
                // and an aggregate is split into its inner exceptions.
                case OperationCanceledException operationCanceledException:
                    return FromCanceled<TResult>(operationCanceledException.CancellationToken);

                case AggregateException aggregateException:
                    return FromExceptions<TResult>(aggregateException.InnerExceptions);

                default:
                    return Task.FromException<TResult>(exception);
            }
        }

        /// <summary>
        /// Creates a <see cref="Task"/> that's completed exceptionally with the specified collection of exceptions.
        /// </summary>
        public static Task FromExceptions([NotNull] IEnumerable<Exception> exceptions)
        {
            // SetException with a collection stores every exception; the task's Exception property
            // exposes all of them, while await rethrows only the first.
            var tcs = new TaskCompletionSource();
            tcs.SetException(exceptions);
            return tcs.Task;
        }

        /// <summary>
        /// Creates a <see cref="Task{TResult}"/> that's completed exceptionally with the specified collection of exceptions.
        /// </summary>
        /// <param name="exceptions"></param>
        /// <typeparam name="TResult"></typeparam>
        /// <returns></returns>
        public static Task<TResult> FromExceptions<TResult>([NotNull] IEnumerable<Exception> exceptions)
        {
            var tcs = new TaskCompletionSource<TResult>();
            tcs.SetException(exceptions);
            return tcs.Task;
        }

        /// <summary>
        /// Provides a <see cref="Task"/> that represents the successful completion of <see langword="function"/>.
        /// </summary>
        /// <param name="action"></param>
        /// <returns></returns>
        /// <remarks>
        /// Any exceptions thrown within the action will be wrapped as faulted <see cref="Task"/> objects.
        /// </remarks>
        public static Task FromResult([NotNull] Action action)
        {
            // Runs the action synchronously on the calling thread; only its outcome is wrapped in
            // a task.
            try
            {
                action();
                return Task.CompletedTask;
            }
            catch (OperationCanceledException ex)
            {
                // The token from the exception is passed on as it is. The FromCanceled helper in
                // this class also accepts an uncancelled token, so a cancelled task is always
                // returned.
                return FromCanceled(ex.CancellationToken);
            }
            catch (Exception ex)
            {
                return Task.FromException(ex);
            }
        }

        /// <summary>
        /// Provides a <see cref="Task{TResult}"/> that represents the successful completion of <see langword="function"/>.
        /// </summary>
        /// <param name="function"></param>
        /// <returns></returns>
        /// <remarks>
        /// Any exceptions thrown within the function will be wrapped as faulted <see cref="Task"/> objects.
        /// </remarks>
        public static Task<TResult> FromResult<TResult>([NotNull] Func<TResult> function)
        {
            // The function is invoked synchronously; a result becomes a completed task and an
            // exception becomes a cancelled or faulted task.
            try
            {
                return Task.FromResult(function());
            }
            catch (OperationCanceledException ex)
            {
                // Same rule as the Action overload: the caught exception's token need not be
                // cancelled.
                return FromCanceled<TResult>(ex.CancellationToken);
            }
            catch (Exception ex)
            {
                return Task.FromException<TResult>(ex);
            }
        }

        /// <summary>
        /// Queues the specified <paramref name="action"/> to run on the <see cref="Application"/> scheduler 
        /// and returns a <see cref="Task">Task</see> that represents that work. 
        /// If cancellation is requested, the task will be canceled.
        /// </summary>
        /// <param name="action"></param>
        /// <returns></returns>
        /// <remarks>
        /// Most code should use <see cref="Unwrap"/> to obtain the underlying <see cref="Task"/>.
        /// </remarks>
        public static Task RunOnMain([NotNull] Action action)
        {
            // DenyChildAttach stops tasks started inside the action from attaching as children, so
            // the returned task completes when the action itself returns.
            return Task.Factory
                .StartNew(action,
                    CancellationToken.None,
                    TaskCreationOptions.DenyChildAttach,
                    TaskSchedulers.Main);
        }

        /// <summary>
        /// Queues the specified <paramref name="function"/> to run on the <see cref="Application"/> scheduler 
        /// and returns a <see cref="Task{TResult}">Task</see> that represents that work. 
        /// If cancellation is requested, the task will be canceled.
        /// </summary>
        /// <param name="function"></param>
        /// <typeparam name="TResult"></typeparam>
        /// <returns></returns>
        /// <remarks>
        /// This method is optimized for code that accepts the resulting <see langword="Task"/> object.
        /// Most code should use <see cref="Unwrap{TResult}"/> to obtain the underlying <see langword="Task"/>.
        /// </remarks>
        public static Task<TResult> RunOnMain<TResult>([NotNull] Func<TResult> function)
        {
            return Task.Factory
                .StartNew(function,
                    CancellationToken.None,
                    TaskCreationOptions.DenyChildAttach,
                    TaskSchedulers.Main);
        }

        /// <summary>
        /// Queues the specified <paramref name="function"/> to run on the <see cref="Application"/> scheduler 
        /// and returns a <see cref="Task{TResult}">Task</see> that represents that work. 
        /// The returned <see cref="Task{TResult}"/> acts as a proxy for the returned task from <paramref name="function"/>.
        /// If cancellation is requested, the task will be canceled.
        /// </summary>
        /// <param name="function"></param>
        /// <returns></returns>
        /// <remarks>
        /// This method is also useful for functions that has been defined with an async signature,
        /// to ensure behavior consistency for calling code.
        /// </remarks>
        public static Task RunOnMain([NotNull] Func<Task> function)
        {
            // Unwrap makes the result follow the task returned by the function, not just the call
            // that created it; without it the outer task would complete as soon as the function
            // returned its task.
            return Task.Factory
                .StartNew(function,
                    CancellationToken.None,
                    TaskCreationOptions.DenyChildAttach,
                    TaskSchedulers.Main)
                .Unwrap();
        }

        /// <summary>
        /// Queues the specified <paramref name="function"/> to run on the <see cref="Application"/> scheduler 
        /// and returns a <see cref="Task{TResult}">Task</see> that represents that work. 
        /// The returned <see cref="Task{TResult}"/> acts as a proxy for the returned task from <paramref name="function"/>.
        /// If cancellation is requested, the task will be canceled.
        /// </summary>
        /// <param name="function"></param>
        /// <typeparam name="TResult"></typeparam>
        /// <returns></returns>
        /// <remarks>
        /// This method is also useful for functions that has been defined with an async signature,
        /// to ensure behavior consistency for calling code.
        /// </remarks>
        public static Task<TResult> RunOnMain<TResult>([NotNull] Func<Task<TResult>> function)
        {
            return Task.Factory
                .StartNew(function,
                    CancellationToken.None,
                    TaskCreationOptions.DenyChildAttach,
                    TaskSchedulers.Main)
                .Unwrap();
        }

        /// <summary>
        /// Queues the specified <paramref name="action"/> to run on the <see cref="Application"/> scheduler 
        /// and returns a <see cref="Task">Task</see> that represents that work. 
        /// If cancellation is requested, the task will be canceled.
        /// </summary>
        /// <param name="action"></param>
        /// <param name="cancellationToken"></param>
        /// <returns></returns>
        /// <remarks>
        /// Most code should use <see cref="Unwrap"/> to obtain the underlying <see cref="Task"/>.
        /// </remarks>
        public static Task RunOnMain([NotNull] Action action, CancellationToken cancellationToken)
        {
            // The token is checked only before the work starts on the scheduler: if it is
            // cancelled first, the task ends cancelled and the action never runs. Once the action
            // is running, the token has no further effect unless the action observes it.
            return Task.Factory
                .StartNew(action,
                    cancellationToken,
                    TaskCreationOptions.DenyChildAttach,
                    TaskSchedulers.Main);
        }

        /// <summary>
        /// Queues the specified <paramref name="function"/> to run on the <see cref="Application"/> scheduler 
        /// and returns a <see cref="Task">Task</see> that represents that work. 
        /// If cancellation is requested, the task will be canceled.
        /// </summary>
        /// <param name="function"></param>
        /// <param name="cancellationToken"></param>
        /// <returns></returns>
        /// <remarks>
        /// Most code should use <see cref="Unwrap"/> to obtain the underlying <see cref="Task"/>.
        /// </remarks>
        public static Task RunOnMain([NotNull] Func<Task> function, CancellationToken cancellationToken)
        {
            // The token can only cancel the scheduling step; the unwrapped task returned by the
            // function runs to its own outcome.
            return Task.Factory
                .StartNew(function,
                    cancellationToken,
                    TaskCreationOptions.DenyChildAttach,
                    TaskSchedulers.Main)
                .Unwrap();
        }

        /// <summary>
        /// Queues the specified <paramref name="function"/> to run on the <see cref="Application"/> scheduler 
        /// and returns a <see cref="Task{TResult}">Task</see> that represents that work. 
        /// The returned <see cref="Task{TResult}"/> acts as a proxy for the returned task from <paramref name="function"/>.
        /// If cancellation is requested, the task will be canceled.
        /// </summary>
        /// <param name="function"></param>
        /// <param name="cancellationToken"></param>
        /// <typeparam name="TResult"></typeparam>
        /// <returns></returns>
        /// <remarks>
        /// Most code should use <see cref="Unwrap{TResult}"/> to obtain the underlying <see cref="Task"/>.
        /// </remarks>
        public static Task<TResult> RunOnMain<TResult>([NotNull] Func<Task<TResult>> function, CancellationToken cancellationToken)
        {
            return Task.Factory
                .StartNew(function,
                    cancellationToken,
                    TaskCreationOptions.DenyChildAttach,
                    TaskSchedulers.Main)
                .Unwrap();
        }

        /// <summary>
        /// Queues the specified <paramref name="function"/> to run on the <see cref="Application"/> scheduler 
        /// and returns a <see cref="Task{TResult}">Task</see> that represents that work. 
        /// If cancellation is requested, the task will be canceled.
        /// </summary>
        /// <param name="function"></param>
        /// <param name="cancellationToken"></param>
        /// <typeparam name="TResult"></typeparam>
        /// <returns></returns>
        /// <remarks>
        /// This method is optimized for code that accepts the resulting <see langword="Task"/> object.
        /// Most code should use <see cref="Unwrap{TResult}"/> to obtain the underlying <see langword="Task{TResult}"/>.
        /// </remarks>
        public static Task<TResult> RunOnMain<TResult>([NotNull] Func<TResult> function, CancellationToken cancellationToken)
        {
            return Task.Factory
                .StartNew(function,
                    cancellationToken,
                    TaskCreationOptions.DenyChildAttach,
                    TaskSchedulers.Main);
        }

        /// <summary>
        /// A <see cref="Task{Boolean}"/> that completes in the 
        /// <see cref="TaskStatus.RanToCompletion"/> state with a result of <see langword="true"/>.
        /// </summary>
        public static readonly Task<bool> TrueResult = Task.FromResult(true);

        /// <summary>
        /// Configures an awaiter used to await this <see cref="ClearAwaitable"/>.
        /// </summary>
        public struct ClearAwaitable
        {
            /// <summary>
            /// Gets an awaiter used to await this <see cref="ClearAwaitable"/>.
            /// </summary>
            /// <returns>An awaiter instance.</returns>
            /// <remarks>
            /// This method is intended for compiler user rather than use directly in code.
            /// </remarks>
            public ClearAwaiter GetAwaiter() => new ClearAwaiter();

            /// <summary>
            /// Provides an awaiter that switches into a target environment.
            /// </summary>
            /// <remarks>
            /// This type is intended for compiler use only.
            /// </remarks>
            public struct ClearAwaiter : ICriticalNotifyCompletion
            {
                /// <summary>
                /// Executes a provided continuation without the current <see cref="SynchronizationContext"/>.
                /// </summary>
                private static void RunContinuation(Action continuation)
                {
                    // The caller's context is saved so the finally block can put it back; the
                    // continuation runs inline on this thread, so leaving the context cleared
                    // would leak into the code that triggered the await.
                    var context = SynchronizationContext.Current;
                    try
                    {
                        // Clearing the context before invoking the continuation is the whole
                        // point: any await inside the continuation then captures no context and
                        // resumes on the thread pool instead of posting back.
                        System.Threading.SynchronizationContext.SetSynchronizationContext(null);
                        continuation();
                    }
                    finally
                    {
                        // Restored even if the continuation throws, so the thread's context after
                        // OnCompleted returns is always the one it had before.
                        System.Threading.SynchronizationContext.SetSynchronizationContext(context);
                    }
                }

                /// <summary>
                /// See <see cref="INotifyCompletion.OnCompleted" /> for details.
                /// </summary>
                public void OnCompleted(Action continuation) => RunContinuation(continuation);

                /// <summary>
                /// Gets a value indicating whether the completion behavior has occurred.
                /// </summary>
                public bool IsCompleted => SynchronizationContext.Current == null;


                /// <summary>
                /// Schedules a provided continuation without capturing the current <see cref="SynchronizationContext"/>.
                /// </summary>
                public void UnsafeOnCompleted(Action continuation) => RunContinuation(continuation);

                /// <summary>  doesn't do anything; used to appease the compiler  </summary>
                public void GetResult()
                { }
            } // end struct ClearAwaiter
        } // end struct ClearAwaitable
    } // end class TaskEx
} // end namespace
