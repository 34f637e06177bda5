#region

using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using PostSharp.Patterns.Contracts;

using SolteLio.Collections.Concurrent;
using SolteLio.Collections.Generic;
using SolteLio.Diagnostics;
using SolteLio.Linq;

#endregion

// ReSharper disable once CheckNamespace
namespace SolteLio.Threading.Tasks
{
    /// <summary>   Implements various Parallel algorithms. </summary>
    [SuppressTracing]
    public static class AsyncParallel
    {
        /// <summary>   Tries to perform the given <paramref name="body" /> action on each element from the specified <paramref name="source" /> collection.
        ///              Elements are dequeued until cancellation is requested. </summary>
        ///
        /// <typeparam name="T">    The type of the element. </typeparam>
        ///
        /// <param name="source">   The specified source collection. </param>
        /// <param name="body">     The action to be performed asynchronously on each element. </param>
        ///
        /// <returns>   The asynchronous parallel loop result. </returns>
        #region ConsumeAsync

        public static Task<AsyncParallelLoopResult> ConsumeAsync<T>([NotNull] AsyncConcurrentQueue<T> source, [NotNull] Func<T, Task> body)
        {
            return ConsumeAsync(source, new AsyncParallelOptions(), body);
        }
        #endregion

        /// <summary>   Tries to perform the given <paramref name="body" /> action on each element from the specified <paramref name="source" /> collection.
        ///              Elements are dequeued until cancellation is requested. </summary>
        ///
        /// <typeparam name="TSource">  The type of the source collection elements. </typeparam>
        ///
        /// <param name="source">           The specified source collection. </param>
        /// <param name="parallelOptions">  The parallel options. </param>
        /// <param name="body">             The action to be performed asynchronously on each element. </param>
        ///
        /// <returns>   The loop result. </returns>
        #region ConsumeAsync

        public static async Task<AsyncParallelLoopResult> ConsumeAsync<TSource>([NotNull] this AsyncConcurrentQueue<TSource> source, [NotNull] AsyncParallelOptions parallelOptions, [NotNull] Func<TSource, Task> body)
        {
            // Tasks are kept in two lists: runningTasks holds what still occupies a concurrency
            // slot, and finishedTasks holds only the ones that faulted or were cancelled, so the
            // WhenAll at the end rethrows their exceptions and ignores the ones that succeeded.
            var runningTasks = new List<Task>();
            var finishedTasks = new List<Task>();
            var sourceBuffer = new List<TSource>();
            var scheduler = parallelOptions.EffectiveTaskScheduler;
            var maxConcurrency = parallelOptions.EffectiveMaxConcurrencyLevel;
            // A value of -1 means no limit was set, and it is replaced by the default so the slot
            // arithmetic below always has a positive cap to subtract from.
            if (maxConcurrency == -1)
                maxConcurrency = AsyncParallelOptions.DefaultMaxDegreeOfParallelism;
            // The loop keeps going after cancellation until every started task has finished, so no
            // body is still running when the method returns or throws.
            while (!parallelOptions.CancellationToken.IsCancellationRequested || !runningTasks.IsEmpty())
            {
                if (!parallelOptions.CancellationToken.IsCancellationRequested)
                {
                    try
                    {
                        // This waits until the queue signals that items are available. If
                        // cancellation arrives during the wait, the OperationCanceledException is
                        // caught below, and the loop moves on to draining the running tasks.
                        await source.WaitAsync(parallelOptions.CancellationToken);
                        // Only the free slots are filled. For example, a cap of 8 with 5 tasks
                        // running dequeues at most 3 items, and fewer if the queue runs dry first.
                        var count = maxConcurrency - runningTasks.Count;
                        while (count-- > 0)
                            if (source.TryDequeue(out var sourceItem))
                                sourceBuffer.Add(sourceItem);

                        // If the wait returned but every TryDequeue failed and nothing is running,
                        // there is nothing to start or await. The loop restarts without awaiting
                        // WhenAny, so it goes back to waiting on the queue.
                        if (sourceBuffer.IsEmpty() && runningTasks.IsEmpty())
                            continue;
                        foreach (var item in sourceBuffer)
                        {
                            // StartNew with an async delegate returns Task<Task>. Unwrap gives a
                            // task that completes when the body's own task completes, not just
                            // when the body returns its first await. DenyChildAttach keeps tasks
                            // inside the body from attaching to this one. If the token is already
                            // cancelled, the unwrapped task ends up Canceled instead of running
                            // the body.
                            var task = Task<Task>.Factory.StartNew(() => body(item), parallelOptions.CancellationToken, TaskCreationOptions.DenyChildAttach, scheduler).Unwrap();
                            runningTasks.Add(task);
                        }
                        // The buffer is reused on each pass, so it has to be emptied after its
                        // items are started. Otherwise they would start again next time.
                        sourceBuffer.Clear();
                    }
                    catch (OperationCanceledException)
                    {
                        // handle cancellation of wait queue
                    }
                }
                if (!runningTasks.IsEmpty())
                {
                    // This waits until at least one slot frees up. All tasks that have already
                    // completed are then collected in one sweep, not just the one WhenAny
                    // returned.
                    await Task.WhenAny(runningTasks);
                    var ranToCompletionTasks = runningTasks.Where(x => x.IsCompleted).ToArray();
                    runningTasks.RemoveRange(ranToCompletionTasks);
                    // Faulted and cancelled tasks are kept so they can be observed after the loop.
                    // Tasks that succeeded are dropped.
                    finishedTasks.AddRange(ranToCompletionTasks.Where(x => !x.IsRanToCompletion()));
                }
            }
            // Any failure makes this rethrow the first stored exception. If nothing failed,
            // finishedTasks is empty and WhenAll completes at once.
            await Task.WhenAll(finishedTasks);
            // Cancellation is reported only after every started body has finished and failures
            // have been rethrown, so an exception from a body takes priority over cancellation.
            parallelOptions.CancellationToken.ThrowIfCancellationRequested();
            var result = new AsyncParallelLoopResult(true, null);
            return result;
        }
        #endregion

        /// <summary>   Iterates in parallel from <paramref name="fromInclusive" /> to <paramref name="toExclusive" /> delegating iterations
        ///              to the given <paramref name="body" /> action.
        ///              Exceptions of failed iterations are rethrown after all started iterations have finished.
        ///              If cancellation was requested, an OperationCanceledException is thrown.
        /// </summary>
        ///
        /// <param name="fromInclusive">    The from inclusive. </param>
        /// <param name="toExclusive">      The to exclusive. </param>
        /// <param name="body">             The action to be performed asynchronously on each iteration.
        ///                                  The index will be passed as the argument on each iteration. </param>
        ///
        /// <returns>   The loop result. </returns>
        #region ForAsync

        public static Task<AsyncParallelLoopResult> ForAsync(long fromInclusive, long toExclusive, [NotNull] Func<long, Task> body)
        {
            var result = ForAsync(fromInclusive, toExclusive, new AsyncParallelOptions(), body);
            return result;
        }
        #endregion

        /// <summary>   Iterates in parallel from <paramref name="fromInclusive" /> to <paramref name="toExclusive" /> delegating iterations
        ///              to the given <paramref name="body" /> action.
        ///              Exceptions of failed iterations are rethrown after all started iterations have finished.
        ///              If cancellation was requested, an OperationCanceledException is thrown.
        ///              The number of concurrent iterations can be limited by the <paramref name="parallelOptions" />.
        /// </summary>
        ///
        /// <param name="fromInclusive">    The from inclusive. </param>
        /// <param name="toExclusive">      The to exclusive. </param>
        /// <param name="parallelOptions">  The parallel options. </param>
        /// <param name="body">             The action to be performed asynchronously on each iteration.
        ///                                  The index will be passed as the argument on each iteration. </param>
        ///
        /// <returns>   The loop result. </returns>
        #region ForAsync

        public static async Task<AsyncParallelLoopResult> ForAsync(long fromInclusive, long toExclusive, [NotNull] AsyncParallelOptions parallelOptions, [NotNull] Func<long, Task> body)
        {
            var runningTasks = new List<Task>();
            var finishedTasks = new List<Task>();
            var scheduler = parallelOptions.EffectiveTaskScheduler;
            var maxConcurrency = parallelOptions.EffectiveMaxConcurrencyLevel;
            if (maxConcurrency == -1)
                maxConcurrency = AsyncParallelOptions.DefaultMaxDegreeOfParallelism;
            var loopIteration = fromInclusive;
            // The && binds tighter than ||. New iterations are wanted only while not cancelled and
            // indices remain, but the loop still runs while any task is in flight. An empty range,
            // where fromInclusive >= toExclusive, starts nothing and returns at once.
            while (!parallelOptions.CancellationToken.IsCancellationRequested && loopIteration < toExclusive || !runningTasks.IsEmpty())
            {
                if (!parallelOptions.CancellationToken.IsCancellationRequested)
                {
                    try
                    {
                        // The number of indices to start is limited by both the remaining range
                        // and the free slots. For example, range 0..10 with loopIteration 7, a cap
                        // of 4 and 1 running gives min(3, 3) = 3.
                        var iterCount = Math.Min(toExclusive - loopIteration, maxConcurrency - runningTasks.Count);
                        if (iterCount > 0)
                        {
                            var start = loopIteration;
                            while (loopIteration < start + iterCount)
                            {
                                // The index is copied into a local so each closure captures its
                                // own value, not the shared loopIteration that keeps increasing.
                                var index = loopIteration;
                                var task = Task<Task>.Factory.StartNew(() => body(index), parallelOptions.CancellationToken, TaskCreationOptions.DenyChildAttach, scheduler).Unwrap();
                                runningTasks.Add(task);
                                loopIteration++;
                            }
                        }
                    }
                    catch (OperationCanceledException)
                    {
                        // handle cancellation of iteration task spawning
                    }
                }
                if (!runningTasks.IsEmpty())
                {
                    await Task.WhenAny(runningTasks);
                    var ranToCompletionTasks = runningTasks.Where(x => x.IsCompleted).ToArray();
                    runningTasks.RemoveRange(ranToCompletionTasks);
                    // Only tasks that did not run to completion are kept for the final WhenAll,
                    // which rethrows their failures.
                    finishedTasks.AddRange(ranToCompletionTasks.Where(x => !x.IsRanToCompletion()));
                }
            }
            await Task.WhenAll(finishedTasks);
            parallelOptions.CancellationToken.ThrowIfCancellationRequested();
            return new AsyncParallelLoopResult(true, null);
        }
        #endregion

        /// <summary> Iterates in parallel over the given source and delegates iterations to the given
        ///              <paramref name="body" /> action.
        ///              Exceptions of failed iterations are rethrown after all started iterations have finished.
        ///              If cancellation was requested, an OperationCanceledException is thrown.
        /// </summary>
        ///
        /// <typeparam name="T">  Type of the source being enumerated. </typeparam>
        ///
        /// <param name="source">   The source being enumerated. </param>
        /// <param name="body">     The action to be performed asynchronously on each iteration. </param>
        ///
        /// <returns>   The asynchronous loop result. </returns>
        #region ForEachAsync

        public static Task<AsyncParallelLoopResult> ForEachAsync<T>([NotNull] IEnumerable<T> source, [NotNull] Func<T, Task> body)
        {
            var result = ForEachAsync(source, new AsyncParallelOptions(), body);
            return result;
        }
        #endregion

        /// <summary> Iterates in parallel over the given source and delegates iterations
        ///              to the given <paramref name="body" /> action.
        ///              Exceptions of failed iterations are rethrown after all started iterations have finished.
        ///              If cancellation was requested, an OperationCanceledException is thrown.
        /// </summary>
        ///
        /// <typeparam name="TSource">  Type of the source being enumerated. </typeparam>
        ///
        /// <param name="source">   The source being enumerated. </param>
        /// <param name="body">     The action to be performed asynchronously on each iteration.
        ///                          First argument is the current item, second is the loop iteration number. </param>
        ///
        /// <returns>   The asynchronous loop result. </returns>
        #region ForEachAsync

        public static Task<AsyncParallelLoopResult> ForEachAsync<TSource>([NotNull] IEnumerable<TSource> source, [NotNull] Func<TSource, long, Task> body)
        {
            var result = ForEachAsync(source, new AsyncParallelOptions(), body);
            return result;
        }
        #endregion

        /// <summary> Iterates in parallel over the given source and delegates iterations
        ///              to the given <paramref name="body" /> action.
        ///              Exceptions of failed iterations are rethrown after all started iterations have finished.
        ///              If cancellation was requested, an OperationCanceledException is thrown.
        ///              The number of concurrent iterations can be limited by the <paramref name="parallelOptions" />.
        /// </summary>
        ///
        /// <typeparam name="TSource">  Type of the items. </typeparam>
        ///
        /// <param name="source">           The source. </param>
        /// <param name="parallelOptions">  Options for controlling the parallel. </param>
        /// <param name="body">             The body. </param>
        ///
        /// <returns>   The asynchronous parallel loop result. </returns>
        #region ForEachAsync

        public static Task<AsyncParallelLoopResult> ForEachAsync<TSource>([NotNull] IEnumerable<TSource> source, [NotNull] AsyncParallelOptions parallelOptions, [NotNull] Func<TSource, Task> body)
        {
            // The body that takes only the item is adapted by discarding the iteration number.
            var result = ForEachAsync(source, parallelOptions, (item, _) => body(item));
            return result;
        }

        /// <summary>   Iterates in parallel over the given source and delegates iterations to
        ///              the given <paramref name="body" /> action.
        ///              Exceptions of failed iterations are rethrown after all started iterations have finished.
        ///              If cancellation was requested, an OperationCanceledException is thrown.
        ///              The number of concurrent iterations can be limited by the <paramref name="parallelOptions" />. </summary>
        ///
        /// <typeparam name="TSource">  Type of the items. </typeparam>
        ///
        /// <param name="source">           Iterated source. </param>
        /// <param name="parallelOptions">  Options for controlling the parallel. </param>
        /// <param name="body">             The action to be performed asynchronously on each iteration.
        ///                                  The loop iteration number will be passed as the second argument on each iteration. </param>
        ///
        /// <returns>   The asynchronous parallel loop result. </returns>
        public static async Task<AsyncParallelLoopResult> ForEachAsync<TSource>([NotNull] IEnumerable<TSource> source, [NotNull] AsyncParallelOptions parallelOptions, [NotNull] Func<TSource, long, Task> body)
        {
            // The source is enumerated once, up front, into a list. A lazy or infinite sequence is
            // therefore fully enumerated before any body runs, and later changes to the source are
            // not seen.
            var sourceItems = new List<TSource>(source);
            var runningTasks = new List<Task>();
            var finishedTasks = new List<Task>();
            var scheduler = parallelOptions.EffectiveTaskScheduler;
            var maxConcurrency = parallelOptions.EffectiveMaxConcurrencyLevel;
            if (maxConcurrency == -1)
                maxConcurrency = AsyncParallelOptions.DefaultMaxDegreeOfParallelism;
            long loopIteration = 0;
            while (!parallelOptions.CancellationToken.IsCancellationRequested && !sourceItems.IsEmpty() || !runningTasks.IsEmpty())
            {
                if (!parallelOptions.CancellationToken.IsCancellationRequested)
                {
                    try
                    {
                        // Items are taken from the front in batches no bigger than the free slots.
                        // For example, 10 items left, a cap of 4 and 3 running starts 1 item.
                        var count = Math.Min(sourceItems.Count, maxConcurrency - runningTasks.Count);
                        if (count > 0)
                        {
                            var items = sourceItems.GetRange(0, count);
                            // Started items are removed so the loop ends once the list is empty
                            // and nothing is running. Removing from the front shifts the remaining
                            // items each time.
                            sourceItems.RemoveRange(0, count);
                            foreach (var item in items)
                            {
                                // The iteration number counts from 0 in source order and is copied
                                // per item, so each closure sees its own number.
                                var id = loopIteration++;
                                var task = Task<Task>.Factory.StartNew(() => body(item, id), parallelOptions.CancellationToken, TaskCreationOptions.DenyChildAttach, scheduler).Unwrap();
                                runningTasks.Add(task);
                            }
                        }
                    }
                    catch (OperationCanceledException)
                    {
                        // handle cancellation of iteration task spawning
                    }
                }
                if (!runningTasks.IsEmpty())
                {
                    await Task.WhenAny(runningTasks);
                    var ranToCompletionTasks = runningTasks.Where(x => x.IsCompleted).ToArray();
                    runningTasks.RemoveRange(ranToCompletionTasks);
                    finishedTasks.AddRange(ranToCompletionTasks.Where(x => !x.IsRanToCompletion()));
                }
            }
            await Task.WhenAll(finishedTasks);
            parallelOptions.CancellationToken.ThrowIfCancellationRequested();
            var result = new AsyncParallelLoopResult(true, null);
            return result;
        }
        #endregion
    }
}
