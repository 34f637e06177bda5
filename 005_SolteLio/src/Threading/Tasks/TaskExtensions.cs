using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Threading.Tasks;
using SolteLio.Diagnostics;
using SolteLio.Linq;
using PostSharp.Patterns.Contracts;

namespace SolteLio.Threading.Tasks
{
    /// <summary>
    /// Provides extension methods for tasks.
    /// </summary>
    [SuppressTracing]
    public static class TaskExtensions
    {
        /// <summary>
        /// Adds a continuation that will run on the continuation context of the provided task. This is synonymous with
        /// <see cref="Task.ConfigureAwait(bool)"/>, with <c>continueOnCapturedContext</c> true.
        /// </summary>
        /// <param name="task">The task to add a continuation to.</param>
        /// <param name="continuationAction">The continuation action.</param>
        public static async void ContinueOnContext([NotNull] this Task task, [NotNull] Action<Task> continuationAction)
        {
            // The continuation runs on success and on failure alike. Awaiting without
            // ConfigureAwait resumes on the captured context, which is what gives this its name.
            try
            {
                await task;
            }
            catch (Exception)
            {
                // The exception is swallowed here. The continuation can inspect it through the
                // task. An exception thrown by the continuation escapes the async void method.
                continuationAction(task);
                return;
            }
            continuationAction(task);
        }

        /// <summary>
        /// Adds a continuation that will run on the continuation context of the provided task. This is synonymous with
        /// <see cref="Task.ConfigureAwait(bool)"/>, with <c>continueOnCapturedContext</c> true.
        /// </summary>
        /// <typeparam name="TResult">The type of result produced by the task.</typeparam>
        /// <param name="task">The task to add a continuation to.</param>
        /// <param name="continuationAction">The continuation action.</param>
        public static async void ContinueOnContext<TResult>([NotNull] this Task<TResult> task,
            [NotNull] Action<Task<TResult>> continuationAction)
        {
            try
            {
                await task;
            }
            catch (Exception)
            {
                continuationAction(task);
                return;
            }
            continuationAction(task);
        }

        /// <summary>
        /// Adds a continuation that runs synchronously when the provided task completes.
        /// </summary>
        /// <param name="task">The task to add a continuation to.</param>
        /// <param name="continuationAction">The continuation action.</param>
        /// <returns>The continuation task.</returns>
        public static Task ContinueWithSynchronously([NotNull] this Task task, [NotNull] Action<Task> continuationAction)
        {
            // ExecuteSynchronously runs the continuation inline on the thread that completes the
            // task, when the scheduler allows it. The explicit TaskScheduler.Current matches the
            // default ContinueWith overloads.
            return task.ContinueWith(continuationAction, CancellationToken.None, TaskContinuationOptions.ExecuteSynchronously, TaskScheduler.Current);
        }

        /// <summary>
        /// Adds a continuation that runs synchronously when the provided task completes.
        /// </summary>
        /// <typeparam name="TResult">The type of result produced by the task.</typeparam>
        /// <param name="task">The task to add a continuation to.</param>
        /// <param name="continuationAction">The continuation action.</param>
        /// <returns>The continuation task.</returns>
        public static Task ContinueWithSynchronously<TResult>([NotNull] this Task<TResult> task,
            [NotNull] Action<Task<TResult>> continuationAction)
        {
            return task.ContinueWith(continuationAction, CancellationToken.None, TaskContinuationOptions.ExecuteSynchronously, TaskScheduler.Current);
        }
        
        /// <summary>
        /// Unwraps any aggregate exceptions from a task and rethrows them.
        /// </summary>
        /// <param name="task">The task to process.</param>
        /// <returns>The task as an awaitable object.</returns>
        public static async Task FlattenExceptionAsync([NotNull] this Task task)
        {
            try
            {
                await task;
            }
            catch (AggregateException ex)
            {
                // Because await rethrows only the first inner exception, this is reached only when
                // that exception is itself an AggregateException. Its nested aggregates are then
                // flattened into one level.
                throw ex.Flatten();
            }
        }

        /// <summary>
        /// Unwraps any aggregate exceptions from a task and rethrows them.
        /// </summary>
        /// <typeparam name="TResult">The type of result produced by the task.</typeparam>
        /// <param name="task">The task to process.</param>
        /// <returns>The task as an awaitable object.</returns>
        public static async Task<TResult> FlattenExceptionAsync<TResult>([NotNull] this Task<TResult> task)
        {
            try
            {
                return await task;
            }
            catch (AggregateException ex)
            {
                throw ex.Flatten();
            }
        }

        /// <summary>
        /// Ignore the result of a task. Useful for suppressing warnings about a method returning an unused task.
        /// </summary>
        /// <param name="task">The task whose result should be ignored.</param>
        [CoverageExclude(Justification = "[SolteLio] Trivial. No logic.")]
        public static void Ignore([NotNull] this Task task)
        {
        }

        /// <summary>
        /// Ignores any exceptions in a task. Useful for suppressing warnings about a method returning an unused task.
        /// </summary>
        /// <param name="task">The task whose exceptions should be ignored.</param>
        public static async void IgnoreFaulted([NotNull] this Task task)
        {
            // A task that completed without fault, or was cancelled, has nothing to observe.
            if (task.IsCompleted && !task.IsFaulted)
                return;
            if (task.IsFaulted)
            {
                // Observe the exception.
                _ = task.Exception;
                return;
            }

            // For a task still running, awaiting in an async void method swallows whatever fault
            // arrives later.
            try
            {
                await task;
            }
            catch
            {
                // Suppress
            }
        }

        /// <summary>
        /// Ignores any exceptions in a task. Useful for suppressing warnings about a method returning an unused task.
        /// </summary>
        /// <param name="task">The task whose exceptions should be ignored.</param>
        /// <returns>The task as an awaitable object.</returns>
        public static async Task IgnoreFaultedAsync([NotNull] this Task task)
        {
            // This mirrors IgnoreFaulted, but returns a task the caller can await. Cancellation is
            // swallowed as well.
            if (task.IsCompleted && !task.IsFaulted)
                return;
            if (task.IsFaulted)
            {
                // Observe the exception.
                _ = task.Exception;
                return;
            }

            try
            {
                await task;
            }
            catch
            {
                // Suppress
            }
        }

        /// <summary>
        /// Ignores a specific type of exception from a task. Useful for suppressing warnings about a method returning an unused task.
        /// </summary>
        /// <typeparam name="TException">The type of exception to ignore.</typeparam>
        /// <param name="task">The task whose exceptions should be ignored.</param>
        /// <returns>The task as an awaitable object.</returns>
        public static async Task IgnoreFaultedAsync<TException>([NotNull] this Task task)
            where TException : Exception
        {
            try
            {
                // Other exception types propagate to the caller. The catch matches only the first
                // inner exception that await rethrows.
                await task;
            }
            catch (TException)
            {
                // Suppress
            }
        }

        /// <summary>
        /// Ignores any exceptions in a task. Useful when an exception has no context to propagate.
        /// </summary>
        /// <typeparam name="TResult">The type of result produced by the task.</typeparam>
        /// <param name="task">The task whose exceptions should be ignored.</param>
        /// <param name="resultFunction">A function that returns the result to return on exceptions.</param>
        /// <returns>The task as an awaitable object.</returns>
        public static async Task<TResult> IgnoreFaultedAsync<TResult>([NotNull] this Task<TResult> task,
            [NotNull] Func<TResult> resultFunction)
        {
            try
            {
                return await task;
            }
            catch
            {
                // Any failure is swallowed, including cancellation, and resultFunction supplies
                // the replacement value.
                return resultFunction();
            }
        }

        /// <summary>
        /// Ignores a specific type of exception in a task. Useful when an exception has no context to propagate.
        /// </summary>
        /// <typeparam name="TException">The type of exception to ignore.</typeparam>
        /// <typeparam name="TResult">The type of result produced by the task.</typeparam>
        /// <param name="task">The task whose exceptions should be ignored.</param>
        /// <param name="resultFunction">A function that returns the result to return on exceptions.</param>
        /// <returns>The task as an awaitable object.</returns>
        public static async Task<TResult> IgnoreFaultedAsync<TException, TResult>([NotNull] this Task<TResult> task,
            [NotNull] Func<TResult> resultFunction)
            where TException : Exception
        {
            try
            {
                return await task;
            }
            catch (TException)
            {
                return resultFunction();
            }
        }

        /// <summary>
        /// Ignores a specific type of exception in a task. Useful when an exception has context to propagate.
        /// </summary>
        /// <typeparam name="TException">The type of exception to ignore.</typeparam>
        /// <typeparam name="TResult">The type of result produced by the task.</typeparam>
        /// <param name="task">The task whose exceptions should be ignored.</param>
        /// <param name="resultFunction">A function that returns the result to return on exceptions.</param>
        /// <returns>The task as an awaitable object.</returns>
        public static async Task<TResult> IgnoreFaultedAsync<TException, TResult>([NotNull] this Task<TResult> task,
            [NotNull] Func<TException, TResult> resultFunction)
            where TException : Exception
        {
            try
            {
                return await task;
            }
            catch (TException ex)
            {
                return resultFunction(ex);
            }
        }

        /// <summary>
        /// Determines whether a task has ran to completion.
        /// </summary>
        /// <param name="task">The task to check.</param>
        /// <returns>whether a task has ran to completion.</returns>
        public static bool IsRanToCompletion([NotNull] this Task task)
        {
            return task.Status == TaskStatus.RanToCompletion;
        }

        /// <summary>
        /// Adds a continuation that will run after the provided task ends. This is synonymous with
        /// <see cref="Task.ConfigureAwait(bool)"/>, with <c>continueOnCapturedContext</c> false.
        /// </summary>
        /// <param name="task">The task to add a continuation to.</param>
        /// <param name="continuationAction">The continuation action.</param>
        public static void OnCompleted([NotNull] this Task task, [NotNull] Action<Task> continuationAction)
        {
            task.ContinueWith(continuationAction, CancellationToken.None, TaskContinuationOptions.ExecuteSynchronously, TaskScheduler.Current);
        }

        /// <summary>
        /// Adds a continuation that will run after the provided task ends. This is synonymous with
        /// <see cref="Task.ConfigureAwait(bool)"/>, with <c>continueOnCapturedContext</c> false.
        /// </summary>
        /// <typeparam name="TResult">The type of result produced by the task.</typeparam>
        /// <param name="task">The task to add a continuation to.</param>
        /// <param name="continuationAction">The continuation action.</param>
        public static void OnCompleted<TResult>([NotNull] this Task<TResult> task,
            [NotNull] Action<Task<TResult>> continuationAction)
        {
            task.ContinueWith(continuationAction, CancellationToken.None, TaskContinuationOptions.ExecuteSynchronously, TaskScheduler.Current);
        }

        /// <summary>
        /// Passes a fault of the task to <paramref name="faultFunction"/>, when one is given, before
        /// the returned task faults with it.
        /// </summary>
        /// <param name="task">The task to watch.</param>
        /// <param name="faultFunction">The function called with the fault.</param>
        /// <returns>The task to await.</returns>
        public static async Task<TResult> OnFault<TResult>([NotNull] this Task<TResult> task, Action<Exception> faultFunction)
        {
            try
            {
                return await task;
            }
            catch (Exception exception)
            {
                faultFunction?.Invoke(exception);
                throw;
            }
        }

        /// <summary>
        /// Adds a continuation that will run if the provided task faults. This is synonymous with
        /// <see cref="Task.ConfigureAwait(bool)"/>, with <c>continueOnCapturedContext</c> false.
        /// </summary>
        /// <param name="task">The task to add a continuation to.</param>
        /// <param name="continuationAction">The continuation action.</param>
        public static void OnFaulted([NotNull] this Task task, [NotNull] Action<Exception> continuationAction)
        {
            // Runs only when the task faulted. The argument is the task's AggregateException and
            // is never null here, because faulted tasks always carry one.
            task.ContinueWith(x => continuationAction(x.Exception),
                CancellationToken.None,
                TaskContinuationOptions.ExecuteSynchronously | TaskContinuationOptions.NotOnCanceled | TaskContinuationOptions.NotOnRanToCompletion,
                TaskScheduler.Current);
        }

        /// <summary>
        /// Awaits the task inline. This is useful for setting a breakpoint at the task's completion, or stepping into
        /// an awaited task.
        /// </summary>
        /// <param name="task">The awaited task.</param>
        /// <returns>The task awaiter.</returns>
        [CoverageExclude(Justification = "[SolteLio] This shouldn't be called in test code. If it did, it would be trivial to test.")]
        public static StrongTaskAwaiter StrongAwait([NotNull] this Task task)
        {
            return new StrongTaskAwaiter(task);
        }

        /// <summary>
        /// Awaits the task inline. This is useful for setting a breakpoint at the task's completion, or stepping into
        /// an awaited task.
        /// </summary>
        /// <typeparam name="TResult">The type of result produced by the task.</typeparam>
        /// <param name="task">The awaited task.</param>
        /// <returns>The task awaiter.</returns>
        public static StrongTaskAwaiter<TResult> StrongAwait<TResult>([NotNull] this Task<TResult> task)
        {
            return new StrongTaskAwaiter<TResult>(task);
        }

        /// <summary>
        /// Ignores the result of a task and synthesizes a new result from a function.
        /// </summary>
        /// <typeparam name="TResult">The type of result to produce from the function.</typeparam>
        /// <typeparam name="TOtherResult">The type of result produced by the task.</typeparam>
        /// <param name="task">The task whose results should be ignored.</param>
        /// <param name="resultFunction">The function that synthesizes results.</param>
        /// <returns>The task as an awaitable object.</returns>
        public static async Task<TResult> ToResult<TResult, TOtherResult>([NotNull] this Task<TOtherResult> task,
            [NotNull] Func<TOtherResult, TResult> resultFunction)
        {
            // Faults and cancellation from the task propagate, and resultFunction runs only after
            // the task succeeds.
            var result = await task;
            return resultFunction(result);
        }

        /// <summary>
        /// Ignores the result of a task and synthesizes a new result from a function.
        /// </summary>
        /// <typeparam name="TResult">The type of result to produce from the function.</typeparam>
        /// <param name="task">The task whose results should be ignored.</param>
        /// <param name="resultFunction">The function that synthesizes results.</param>
        /// <returns>The task as an awaitable object.</returns>
        public static async Task<TResult> ToResult<TResult>([NotNull] this Task task,
            [NotNull] Func<TResult> resultFunction)
        {
            await task;
            return resultFunction();
        }

        /// <summary>
        /// The task without its result.
        /// </summary>
        /// <param name="task">The task.</param>
        /// <returns>The same task.</returns>
        public static Task ToTask<TResult>([NotNull] this Task<TResult> task)
        {
            return task;
        }

        /// <summary>
        /// Unwraps faults in a task's aggregate exception and rethrows them.
        /// </summary>
        /// <typeparam name="TResult">The result type of the task.</typeparam>
        /// <param name="task">The task to wait on.</param>
        /// <returns>The task to await.</returns>
        [SuppressMessage("ReSharper", "RethrowToPreserveStackDetails", Justification = "[SolteLio] Stack trace preserved through 'throw'.")]
        public static async Task<TResult> UnwrapFaultedAsync<TResult>([NotNull] this Task<TResult> task)
        {
            try
            {
                return await task;
            }
            catch (ObjectFaultedException faulted)
            {
                var result = faulted.InnerException;
                // Nested ObjectFaultedException wrappers are peeled off down to the innermost real
                // cause.
                while (result is ObjectFaultedException)
                    result = result.InnerException;
                // A wrapper with no cause is rethrown unchanged, which keeps its stack.
                if (result == null)
                    throw;

                // Awaiting a task faulted with the cause rethrows it through the await machinery.
                // The return below is never reached and exists only to satisfy the compiler.
                await TaskEx.FromException<TResult>(result);
                return default;
            }
        }

        /// <summary>
        /// Unwraps faults in a task and rethrows them.
        /// </summary>
        /// <param name="task">The task to wait on.</param>
        /// <returns>The task to await.</returns>
        [SuppressMessage("ReSharper", "RethrowToPreserveStackDetails", Justification = "[SolteLio] Stack trace preserved through 'throw'.")]
        public static async Task UnwrapFaultedAsync([NotNull] this Task task)
        {
            try
            {
                await task;
            }
            catch (ObjectFaultedException faulted)
            {
                var result = faulted.InnerException;
                while (result is ObjectFaultedException)
                    result = result.InnerException;
                if (result == null)
                    throw;
                // Throw is an extension from an imported namespace, and its behaviour is not shown
                // here. Given the rethrow above, it is expected to throw the unwrapped cause in
                // place of the wrapper.
                result.Throw();
            }
        }

        /// <summary>
        /// Waits for the task to complete, unwrapping any exceptions.
        /// </summary>
        /// <param name="task">The task. May not be <c>null</c>.</param>
        /// <param name="timeout">The timeout after which the method should return. Specify <see cref="Timeout.InfiniteTimeSpan"/> to wait indefinitely.</param>
        /// <param name="cancellationToken">A cancellation token to observe.</param>
        /// <returns><c>true</c> if the task completed; <c>false</c> if the timeout expired.</returns>
        public static bool Wait([NotNull] this Task task, TimeSpan timeout, CancellationToken cancellationToken)
        {
            // The timeout is cast to whole milliseconds and the fraction is dropped, for example
            // 1.9 ms waits 1 ms. Timeout.InfiniteTimeSpan is -1 ms, which Task.Wait treats as
            // infinite. Spans beyond int range overflow the cast. Task faults are thrown as an
            // AggregateException, not unwrapped.
            var result = task.Wait((int) timeout.TotalMilliseconds, cancellationToken);
            return result;
        }

        /// <summary>
        /// Waits for the task to complete, unwrapping any exceptions.
        /// </summary>
        /// <param name="task">The task. May not be <c>null</c>.</param>
        /// <param name="timeout">The timeout after which the method should return. Specify <see cref="Timeout.InfiniteTimeSpan"/> to wait indefinitely.</param>
        /// <param name="waitOptions">The behavior of this method.</param>
        /// <param name="cancellationToken">A cancellation token to observe.</param>
        /// <returns><c>true</c> if the task completed; <c>false</c> if the timeout expired.</returns>
        public static bool Wait([NotNull] this Task task, TimeSpan timeout, TaskWaitOptions waitOptions, CancellationToken cancellationToken)
        {
            var result = WaitCore(task, timeout, waitOptions, cancellationToken);
            return result;
        }

        /// <summary>
        /// Waits for the task to complete, unwrapping any exceptions.
        /// </summary>
        /// <param name="task">The task. May not be <c>null</c>.</param>
        /// <param name="timeout">The timeout after which the method should return. Specify <see cref="Timeout.InfiniteTimeSpan"/> to wait indefinitely.</param>
        /// <param name="waitOptions">The behavior of this method.</param>
        /// <returns><c>true</c> if the task completed; <c>false</c> if the timeout expired.</returns>
        public static bool Wait([NotNull] this Task task, TimeSpan timeout, TaskWaitOptions waitOptions)
        {
            var result = WaitCore(task, timeout, waitOptions, CancellationToken.None);
            return result;
        }

        /// <summary>
        /// Waits for the task to complete, unwrapping any exceptions.
        /// </summary>
        /// <param name="task">The task. May not be <c>null</c>.</param>
        /// <param name="waitOptions">The behavior of this method.</param>
        /// <returns><c>true</c> if the task completed; <c>false</c> if the timeout expired.</returns>
        public static bool Wait([NotNull] this Task task, TaskWaitOptions waitOptions)
        {
            var result = WaitCore(task, Timeout.InfiniteTimeSpan, waitOptions, CancellationToken.None);
            return result;
        }

        /// <summary>
        /// Waits for the task to complete, unwrapping any exceptions.
        /// </summary>
        /// <param name="task">The task. May not be <c>null</c>.</param>
        /// <param name="timeout">The timeout after which the method should return. Specify <see cref="Timeout.InfiniteTimeSpan"/> to wait indefinitely.</param>
        /// <param name="cancellationToken">A cancellation token to observe.</param>
        /// <returns>A task that is completed when the input task has completed. Its result is <c>true</c> if the task completed, or <c>false</c> if the timeout expired.</returns>
        public static Task<bool> WaitAsync([NotNull] this Task task, TimeSpan timeout, CancellationToken cancellationToken)
        {
            return WaitAsyncCore(task, timeout, TaskWaitOptions.None, cancellationToken);
        }

        /// <summary>
        /// Waits for the task to complete, unwrapping any exceptions.
        /// </summary>
        /// <param name="task">The task. May not be <c>null</c>.</param>
        /// <param name="cancellationToken">A cancellation token to observe.</param>
        /// <returns>A task that is completed when the input task has completed. Its result is <c>true</c> if the task completed, or <c>false</c> if the timeout expired.</returns>
        public static Task<bool> WaitAsync([NotNull] this Task task, CancellationToken cancellationToken)
        {
            return WaitAsyncCore(task, Timeout.InfiniteTimeSpan, TaskWaitOptions.None, cancellationToken);
        }

        /// <summary>
        /// Waits for the task to complete, unwrapping any exceptions.
        /// </summary>
        /// <param name="task">The task. May not be <c>null</c>.</param>
        /// <param name="timeout">The timeout after which the method should return. Specify <see cref="Timeout.InfiniteTimeSpan"/> to wait indefinitely.</param>
        /// <param name="waitOptions">The behavior of this method.</param>
        /// <param name="cancellationToken">A cancellation token to observe.</param>
        /// <returns>A task that is completed when the input task has completed. Its result is <c>true</c> if the task completed, or <c>false</c> if the timeout expired.</returns>
        public static Task<bool> WaitAsync([NotNull] this Task task, TimeSpan timeout, TaskWaitOptions waitOptions, CancellationToken cancellationToken)
        {
            var result = WaitAsyncCore(task, timeout, waitOptions, cancellationToken);
            return result;
        }

        /// <summary>
        /// Waits for the task to complete, unwrapping any exceptions.
        /// </summary>
        /// <param name="task">The task. May not be <c>null</c>.</param>
        /// <param name="timeout">The timeout after which the method should return. Specify <see cref="Timeout.InfiniteTimeSpan"/> to wait indefinitely.</param>
        /// <returns>A task that is completed when the input task has completed. Its result is <c>true</c> if the task completed, or <c>false</c> if the timeout expired.</returns>
        public static Task<bool> WaitAsync([NotNull] this Task task, TimeSpan timeout)
        {
            return WaitAsyncCore(task, timeout, TaskWaitOptions.None, CancellationToken.None);
        }

        /// <summary>
        /// Waits for the task to complete, unwrapping any exceptions.
        /// </summary>
        /// <param name="task">The task. May not be <c>null</c>.</param>
        /// <param name="timeout">The timeout after which the method should return. Specify <see cref="Timeout.InfiniteTimeSpan"/> to wait indefinitely.</param>
        /// <param name="waitOptions">The behavior of this method.</param>
        /// <returns>A task that is completed when the input task has completed. Its result is <c>true</c> if the task completed, or <c>false</c> if the timeout expired.</returns>
        public static Task<bool> WaitAsync([NotNull] this Task task, TimeSpan timeout, TaskWaitOptions waitOptions)
        {
            return WaitAsyncCore(task, timeout, waitOptions, CancellationToken.None);
        }

        /// <summary>
        /// Waits for the task to complete, unwrapping any exceptions.
        /// </summary>
        /// <param name="task">The task. May not be <c>null</c>.</param>
        /// <param name="waitOptions">The behavior of this method.</param>
        /// <returns>A task that is completed when the input task has completed. Its result is <c>true</c> if the task completed, or <c>false</c> if the timeout expired.</returns>
        public static Task<bool> WaitAsync([NotNull] this Task task, TaskWaitOptions waitOptions)
        {
            return WaitAsyncCore(task, Timeout.InfiniteTimeSpan, waitOptions, CancellationToken.None);
        }

        /// <summary>
        /// Waits for the task with an optional timeout and cancellation token, without blocking a
        /// thread. Returns true once the task has completed, and false on timeout, or on
        /// cancellation when IgnoreOperationCanceledException is set. The wait options decide which
        /// faults are swallowed, whether the first fault is thrown alone, and whether a timeout
        /// throws.
        /// </summary>
        private static async Task<bool> WaitAsyncCore(Task task,  TimeSpan timeout, TaskWaitOptions waitOptions, CancellationToken cancellationToken)
        {
            CancellationTokenSource timeoutCts = null;
            IDisposable timeoutCtsCanceller = null;
            var timeoutToken = CancellationToken.None;
            try
            {
                // Fast path: a finished task, or an infinite wait with a token that can never be
                // cancelled, needs no timers or registrations. Faults from the task still go
                // through the catch blocks below, so the wait options apply here too.
                if (task.IsCompleted || (!cancellationToken.CanBeCanceled && (timeout == Timeout.InfiniteTimeSpan)))
                {
                    await task;
                    return true;
                }

                // Prepare timeout task.
                if (timeout != Timeout.InfiniteTimeSpan)
                {
                    // The timeout gets its own token source so the catch block can tell a timeout
                    // apart from caller cancellation by checking which token fired.
                    timeoutCts = new CancellationTokenSource();
                    timeoutCtsCanceller = timeoutCts.CancelAfterEx(timeout);
                    timeoutToken = timeoutCts.Token;
                }

                // Prepare cancellation task.
                cancellationToken.ThrowIfCancellationRequested();

                // Wait for either the input task or the cancellation task to complete.
                var tcs = new TaskCompletionSource();
                // Either token firing completes tcs as cancelled, which ends the WhenAny below.
                // TrySetCanceled and TrySetResult both tolerate a race with each other, so
                // whichever comes first wins and the rest are no-ops.
                using (cancellationToken.RegisterSafe(() => tcs.TrySetCanceled()))
                using (timeoutToken.RegisterSafe(() => tcs.TrySetCanceled()))
                {
                    // WhenAny never throws for a faulted or cancelled input, so this only returns
                    // once the task or tcs is done.
                    await Task.WhenAny(task, tcs.Task);
                    // When the input task won, this completes tcs as successful so the next await
                    // does not throw. When a token won, tcs is already cancelled, this call does
                    // nothing, and the next await throws OperationCanceledException.
                    tcs.TrySetResult();
                    // Awaiting tcs is what turns a timeout or cancellation into the exception
                    // handled below.
                    await tcs.Task;
                }

                // The input task has completed.
                await task;
                return true;
            }
            catch (OperationCanceledException)
            {
                // The timeout is checked before the caller's token, so when both have fired the
                // call is reported as a timeout.
                if (timeoutToken.IsCancellationRequested)
                {
                    // By default the abandoned task's later fault is observed, so it is not
                    // reported as an unobserved task exception.
                    if (!waitOptions.HasFlag(TaskWaitOptions.DoNotIgnoreFaultedOnTimeout))
                        task.IgnoreFaulted();
                    if (waitOptions.HasFlag(TaskWaitOptions.ThrowTimeoutException))
                        throw new TimeoutException("Timeout while waiting for a Task to complete.");
                    return false;
                }

                // The caller's token was cancelled, either before the wait began or while waiting.
                if (cancellationToken.IsCancellationRequested)
                {
                    if (!waitOptions.HasFlag(TaskWaitOptions.DoNotIgnoreFaultedOnCancellation))
                        task.IgnoreFaulted();
                    if (waitOptions.HasFlag(TaskWaitOptions.IgnoreOperationCanceledException))
                        return false;
                    throw;
                }

                // Some other OperationCanceledException... ?
                if (waitOptions.HasFlag(TaskWaitOptions.IgnoreExceptions))
                    return true;
                if (waitOptions.HasFlag(TaskWaitOptions.IgnoreOperationCanceledException))
                    return true;
                throw;
            }
            catch (AggregateException ex)
            {
                // An await rethrows only the first inner exception, so this branch is reached when
                // the task itself faulted with an AggregateException.
                if (waitOptions.HasFlag(TaskWaitOptions.IgnoreExceptions))
                    return true;
                // Flattening first means nested aggregates are filtered and reported as one flat
                // list.
                IEnumerable<Exception> exceptions = ex.Flatten().InnerExceptions;
                if (waitOptions.HasFlag(TaskWaitOptions.IgnoreOperationCanceledException))
                    exceptions = exceptions.Where(x => !(x is OperationCanceledException));
                // If every inner exception was a filtered cancellation, the wait counts as a
                // success.
                if (exceptions.IsEmpty())
                    return true;
                // Throw is an extension from an imported namespace, and its behaviour is not shown
                // here. Being called before the AggregateException throw, it is expected to throw
                // the first exception in place of the aggregate.
                if (waitOptions.HasFlag(TaskWaitOptions.ThrowFirstException))
                    exceptions.First().Throw();
                throw new AggregateException(exceptions);
            }
            catch (Exception)
            {
                if (waitOptions.HasFlag(TaskWaitOptions.IgnoreExceptions))
                    return true;
                throw;
            }
            finally
            {
                // The timer registration is disposed before its source, so no timer callback is
                // left running against a disposed source.
                timeoutCtsCanceller?.Dispose();
                timeoutCts?.Dispose();
            }
        }

        /// <summary>
        /// The blocking counterpart of WaitAsyncCore, with the same handling of wait options.
        /// Returns false on timeout unless ThrowTimeoutException is set.
        /// </summary>
        private static bool WaitCore(Task task, TimeSpan timeout, TaskWaitOptions waitOptions, CancellationToken cancellationToken)
        {
            try
            {
                // An already-cancelled token fails at once, before any wait starts.
                cancellationToken.ThrowIfCancellationRequested();
                // Here the timeout surfaces only as a false result, not as an exception. Task.Wait
                // reports task faults as an AggregateException, which is handled below.
                var result = Wait(task, timeout, cancellationToken);
                // On timeout the task is still running. Observing its later fault keeps it from
                // being reported as an unobserved task exception.
                if (!result && !waitOptions.HasFlag(TaskWaitOptions.DoNotIgnoreFaultedOnTimeout))
                    task.IgnoreFaulted();
                if (!result && waitOptions.HasFlag(TaskWaitOptions.ThrowTimeoutException))
                    throw new TimeoutException("Timeout while waiting for a Task to complete.");

                return result;
            }
            catch (OperationCanceledException)
            {
                // Task.Wait throws OperationCanceledException for the caller's token. If the token
                // was not cancelled, the exception came from somewhere else.
                if (cancellationToken.IsCancellationRequested)
                {
                    if (!waitOptions.HasFlag(TaskWaitOptions.DoNotIgnoreFaultedOnCancellation))
                        task.IgnoreFaulted();
                    if (waitOptions.HasFlag(TaskWaitOptions.IgnoreOperationCanceledException))
                        return false;
                    throw;
                }

                // Some other OperationCanceledException... ?
                if (waitOptions.HasFlag(TaskWaitOptions.IgnoreExceptions))
                    return true;
                if (waitOptions.HasFlag(TaskWaitOptions.IgnoreOperationCanceledException))
                    return true;
                throw;
            }
            catch (AggregateException ex)
            {
                if (waitOptions.HasFlag(TaskWaitOptions.IgnoreExceptions))
                    return true;
                IEnumerable<Exception> exceptions = ex.Flatten().InnerExceptions;
                if (waitOptions.HasFlag(TaskWaitOptions.IgnoreOperationCanceledException))
                    exceptions = exceptions.Where(x => !(x is OperationCanceledException));
                if (exceptions.IsEmpty())
                    return true;
                if (waitOptions.HasFlag(TaskWaitOptions.ThrowFirstException))
                    exceptions.First().Throw();
                throw new AggregateException(exceptions);
            }
            catch (Exception)
            {
                if (waitOptions.HasFlag(TaskWaitOptions.IgnoreExceptions))
                    return true;
                throw;
            }
        }

        /// <summary>
        /// Creates a task carrying the given async state that completes when the original task completes.
        /// </summary>
        /// <param name="task">The task.</param>
        /// <param name="state">The state.</param>
        /// <returns>A task that completes like the original task and carries the state.</returns>
        [SuppressMessage("ReSharper", "RethrowToPreserveStackDetails", Justification = "[SolteLio] Stack trace preserved through 'throw'.")]
        public static Task WithState([NotNull] this Task task, object state)
        {
            var tcs = new TaskCompletionSource(state);
            // CompleteWith is an extension from an imported namespace and is not shown here. The
            // new task is expected to mirror the original's outcome, while AsyncState carries the
            // given state, for example for use with Begin/End APM patterns.
            tcs.CompleteWith(task);
            return tcs.Task;
        }

        /// <summary>
        /// Creates a task carrying the given async state that completes when the original task completes.
        /// </summary>
        /// <typeparam name="TResult">The result of the task.</typeparam>
        /// <param name="task">The task.</param>
        /// <param name="state">The state.</param>
        /// <returns>A task that completes like the original task and carries the state.</returns>
        [SuppressMessage("ReSharper", "RethrowToPreserveStackDetails", Justification = "[SolteLio] Stack trace preserved through 'throw'.")]
        public static Task<TResult> WithState<TResult>([NotNull] this Task<TResult> task, object state)
        {
            var tcs = new TaskCompletionSource<TResult>(state);
            tcs.CompleteWith(task);
            return tcs.Task;
        }
    }
}
