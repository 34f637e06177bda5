/*
 * Runs delegates on a thread owned by the dispatcher, in blocking or awaitable forms, all built on
 * the one abstract BeginInvoke that derived classes implement to queue work. The blocking Invoke
 * overloads run the delegate inline when already on the target thread. Otherwise they queue it and
 * wait on two events: one set when the queued work starts, used only for optional stall
 * diagnostics, and one set when it ends. Exceptions captured on the target thread are rethrown to
 * the caller. The async overloads complete a task completion source from the queued work instead
 * of blocking, and TryInvoke logs failures rather than propagating them.
 */
using System;
using System.Reactive.Concurrency;
using System.Threading;
using System.Threading.Tasks;
using SolteLio.Diagnostics;
using SolteLio.Threading.Tasks;
using TaskCompletionSource = SolteLio.Threading.Tasks.TaskCompletionSource;
using JetBrains.Annotations;
using PostSharp.Patterns.Model;

namespace SolteLio.Threading
{
    public abstract class Dispatcher : IDispatcher
    {
        /// <summary>
        /// Derived classes report whether the calling thread is the one that BeginInvoke runs work
        /// on.
        /// </summary>
        protected abstract bool IsCurrentThread { get; }

        [Trace(AttributeExclude = true)]
        public abstract void BeginInvoke([NotNull] Action action);

        public void Invoke([NotNull] Action action)
        {
            // Running inline here avoids self-deadlock: an action queued from the dispatcher
            // thread could never start while that same thread sits in completedEvent.Wait below.
            if (IsCurrentThread)
            {
                action();
                return;
            }

            using (var deadlockEvent = new ManualResetEventSlim())
            using (var completedEvent = new ManualResetEventSlim())
            {
                Exception exception = null;

                BeginInvoke(() =>
                {
                    try
                    {
                        // This is set before the action runs, so the timeout check measures only
                        // how long the work waited to start, not how long it ran.
                        deadlockEvent.Set();
                        action();
                    }
                    catch (Exception e)
                    {
                        exception = e;
                    }
                    finally
                    {
                        // Setting this in finally releases the waiting caller even when the action
                        // throws.
                        completedEvent.Set();
                    }
                });

                if (SolteLioDiagnostics.EnableThreadInvokeTimeoutChecking)
                {
                    var success = true;
                    // For example, with 3 iterations of a 1 second timeout, the diagnostic fires
                    // if the work has not started after about 3 seconds. With 0 iterations,
                    // success stays true and nothing is reported.
                    for (var iteration = 0; iteration < SolteLioDiagnostics.ThreadInvokeIterations; iteration++)
                    {
                        success = deadlockEvent.Wait(SolteLioDiagnostics.ThreadInvokeTimeout);
                        if (success)
                            break;
                    }
                
                    if (!success)
                        SolteLioDiagnostics.OnThreadInvokeTimeout(this);
                }

                // This wait has no timeout, so the diagnostic above only reports a stall and never
                // abandons the call. Both events are disposed only after the queued work has set
                // them.
                completedEvent.Wait();

                exception?.Throw();
            }
        }

        public T Invoke<T>([NotNull] Func<T> function)
        {
            if (IsCurrentThread)
                return function();

            using (var deadlockEvent = new ManualResetEventSlim())
            using (var completedEvent = new ManualResetEventSlim())
            {
                // The target thread writes result, and this thread reads it only after
                // completedEvent.Wait has returned.
                T result = default;
                Exception exception = null;

                BeginInvoke(() =>
                {
                    try
                    {
                        deadlockEvent.Set();
                        result = function();
                    }
                    catch (Exception e)
                    {
                        exception = e;
                    }
                    finally
                    {
                        completedEvent.Set();
                    }
                });

                if (SolteLioDiagnostics.EnableThreadInvokeTimeoutChecking)
                {
                    var success = true;
                    for (var iteration = 0; iteration < SolteLioDiagnostics.ThreadInvokeIterations; iteration++)
                    {
                        success = deadlockEvent.Wait(SolteLioDiagnostics.ThreadInvokeTimeout);
                        if (success)
                            break;
                    }

                    if (!success)
                        SolteLioDiagnostics.OnThreadInvokeTimeout(this);
                }

                completedEvent.Wait();

                exception?.Throw();

                return result;
            }
        }

        [Trace]
        public async Task InvokeAsync([NotNull] Action action)
        {
            // Nothing blocks here, so calling this from the dispatcher thread just queues the
            // work, and the returned task finishes when it runs.
            var tcs = new TaskCompletionSource();

            BeginInvoke(() =>
            {
                try
                {
                    action();
                    tcs.SetResult();
                }
                catch (Exception e)
                {
                    tcs.SetException(e);
                }
            });

            await tcs;
        }

        [Trace]
        public async Task<T> InvokeAsync<T>([NotNull] Func<T> function)
        {
            var tcs = new TaskCompletionSource<T>();

            BeginInvoke(() =>
            {
                try
                {
                    tcs.SetResult(function());
                }
                catch (Exception e)
                {
                    tcs.SetException(e);
                }
            });

            return await tcs;
        }
        
        [Trace]
        public async Task InvokeAsync([NotNull] Func<Task> function)
        {
            var tcs = new TaskCompletionSource();

            BeginInvoke(() =>
            {
                try
                {
                    tcs.CompleteWith(function());
                }
                catch (Exception e)
                {
                    // This catches a function that throws before returning its task. Outcomes of
                    // the returned task itself are handed to CompleteWith above.
                    tcs.SetException(e);
                }
            });

            await tcs.Task;
        }

        [Trace]
        public async Task<T> InvokeAsync<T>([NotNull] Func<Task<T>> function)
        {
            var tcs = new TaskCompletionSource<T>();

            BeginInvoke(() =>
            {
                try
                {
                    tcs.CompleteWith(function());
                }
                catch (Exception e)
                {
                    tcs.SetException(e);
                }
            });

            return await tcs;
        }

        public void TryInvoke<T>([NotNull] T site, [CanBeNull] Action action, [NotNull] string failMessage)
        {
            try
            {
                Invoke(action);
            }
            catch (Exception e)
            {
                // Failures are logged against site with failMessage and are not rethrown.
                Tracer.For(site).With(e).Error(failMessage);
            }
        }
        
        public void TryInvoke<T>([NotNull] T site, [CanBeNull] Func<Task> function, [NotNull] string failMessage)
        {
            try
            {
                // Invoke<Task> only starts function on the dispatcher thread and returns its task.
                // GetResult then blocks this caller until that task ends and rethrows its
                // exception unwrapped, so both start-up and task failures reach the log.
                Invoke(function).GetAwaiter().GetResult();
            }
            catch (Exception e)
            {
                Tracer.For(site).With(e).Error(failMessage);
            }
        }
    }
}
