/*
 * Holds at most one shared task behind an atomically swapped completion source, so that concurrent
 * callers agree on a single running operation. Each member reads the current source first: the
 * status properties report on it, TryGet hands out its task, and Clear drops it. GetOrSet and
 * TrySet install a fresh source by compare-exchange and run the supplied function only on the
 * thread whose swap succeeded. Their reset flags decide whether an already finished task may be
 * replaced. Losing threads either reuse the winner's task, or spin and retry when the slot was
 * emptied between the read and the swap.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using SolteLio.Extensions;
using PostSharp.Patterns.Contracts;

namespace SolteLio.Threading.Tasks
{
    public sealed class InterlockedTask
    {
        /// <summary>
        /// Empty until the first successful GetOrSet or TrySet, and emptied again by Clear; every
        /// read goes through the cast to TaskCompletionSource.
        /// </summary>
        private readonly InterlockedReference<TaskCompletionSource> _taskSource = new InterlockedReference<TaskCompletionSource>();

        public bool IsCanceled
        {
            get
            {
                var taskSource = (TaskCompletionSource) _taskSource;

                return taskSource != null && taskSource.Task.IsCanceled;
            }
        }

        public bool IsCompleted
        {
            get
            {
                var taskSource = (TaskCompletionSource) _taskSource;

                return taskSource != null && taskSource.Task.IsCompleted;
            }
        }

        public bool IsFaulted
        {
            get
            {
                var taskSource = (TaskCompletionSource) _taskSource;

                return taskSource != null && taskSource.Task.IsFaulted;
            }
        }

        public TaskStatus Status
        {
            get
            {
                var taskSource = (TaskCompletionSource)_taskSource;

                // With nothing stored yet, WaitingForActivation is reported in place of a real
                // task's status.
                return taskSource != null ? taskSource.Task.Status : TaskStatus.WaitingForActivation;
            }
        }

        public void Clear()
        {
            var taskSource = (TaskCompletionSource) _taskSource;

            // Swaps back to null only if the slot still holds the source just read; if another
            // thread installed a new source meanwhile, that one is kept and no retry happens.
            if (taskSource != null)
            {
                _taskSource.CompareExchange(null, taskSource);
            }
        }


        public Task GetOrSet([NotNull] Func<Task> taskFunction)
        {
            return GetOrSet(taskFunction, false, false, false);
        }

        /// <summary>
        /// The three flags name finished states that may be replaced. For example, with only
        /// resetFaulted true, a stored faulted task falls through the checks and a new task is
        /// started, while a stored task that ran to completion is still returned.
        /// </summary>
        public Task GetOrSet(
            [NotNull] Func<Task> taskFunction,
            bool resetRanToCompletion, bool resetFaulted, bool resetCanceled)
        {
            var spinner = new SpinWait();

            while (true)
            {
                var originalTaskSource = (TaskCompletionSource) _taskSource;

                if (originalTaskSource != null)
                {
                    if (!resetRanToCompletion || originalTaskSource.Task.Status != TaskStatus.RanToCompletion)
                    {
                        if (!resetFaulted || !originalTaskSource.Task.IsFaulted)
                        {
                            if (!resetCanceled || !originalTaskSource.Task.IsCanceled)
                                return originalTaskSource.Task;
                        }
                    }
                }

                // The source is created before the swap, so it is already the shared one while
                // taskFunction runs, and late callers see it instead of starting their own.
                var finalTaskSource = new TaskCompletionSource();
                var returnedTaskSource = _taskSource.CompareExchange(finalTaskSource, originalTaskSource);

                // Only the thread whose swap succeeded calls taskFunction, so the function runs
                // once per installed source.
                if (returnedTaskSource == originalTaskSource)
                {
                    try
                    {
                        finalTaskSource.CompleteWith(taskFunction());
                    }
                    catch (Exception ex)
                    {
                        // A synchronous throw from taskFunction is stored in the returned task
                        // instead of reaching the caller.
                        finalTaskSource.SetException(ex);
                    }

                    return finalTaskSource.Task;
                }
                else if (returnedTaskSource != null)
                {
                    // Another thread installed its source first; its task is returned even if it
                    // has already finished.
                    return returnedTaskSource.Task;
                }

                // The slot was cleared between the read and the swap, so the loop spins briefly
                // and reads again.
                spinner.SpinOnce();
            }
        }

        public bool TryGet(out Task task)
        {
            var taskSource = (TaskCompletionSource) _taskSource;

            if (taskSource != null)
            {
                task = taskSource.Task;
                return true;
            }
            
            task = null;
            return false;
        }

        public bool TrySet([NotNull] Func<Task> taskFunction, out Task task)
        {
            return TrySet(taskFunction, false, false, false, out task);
        }

        /// <summary>
        /// Makes the same decision and swap as GetOrSet, but reports through the result whether
        /// this call installed the task. False means an existing task was kept or another thread
        /// won, and task is then null.
        /// </summary>
        public bool TrySet(
            [NotNull] Func<Task> taskFunction,
            bool resetRanToCompletion, bool resetFaulted, bool resetCanceled,
            out Task task)
        {
            var spinner = new SpinWait();

            while (true)
            {
                var originalTaskSource = (TaskCompletionSource) _taskSource;

                if (originalTaskSource != null)
                {
                    if (!resetRanToCompletion || originalTaskSource.Task.Status != TaskStatus.RanToCompletion)
                    {
                        if (!resetFaulted || !originalTaskSource.Task.IsFaulted)
                        {
                            if (!resetCanceled || !originalTaskSource.Task.IsCanceled)
                            {
                                task = default;
                                return false;
                            }
                        }
                    }
                }

                var finalTaskSource = new TaskCompletionSource();
                var returnedTaskSource = _taskSource.CompareExchange(finalTaskSource, originalTaskSource);

                if (returnedTaskSource == originalTaskSource)
                {
                    try
                    {
                        finalTaskSource.CompleteWith(taskFunction());
                    }
                    catch (Exception ex)
                    {
                        finalTaskSource.SetException(ex);
                    }

                    task = finalTaskSource.Task;
                    return true;
                }
                else if (returnedTaskSource != null)
                {
                    task = default;
                    return false;
                }

                spinner.SpinOnce();
            }
        }
    }
}
