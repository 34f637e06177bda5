using SolteLio.Threading;
using SolteLio.Threading.Tasks;
using TaskCompletionSource = SolteLio.Threading.Tasks.TaskCompletionSource;
using PostSharp.Patterns.Contracts;
using System;
using System.Collections.Concurrent;
using System.Reactive;
using System.Reactive.Threading.Tasks;
using System.Threading;
using System.Threading.Tasks;


namespace SolteLio.Reactive.Threading.Tasks
{
  /// <summary>
  /// Contains extension methods for consuming <see cref="IObservable{T}"/> instances in the async/await paradigm.
  /// </summary>
  public static class IObservableExtensions
  {
    /// <summary>
    /// Return a <see cref="Task"/> completing successfully when this observable completes, or throwing an exception if this observable throws.
    /// </summary>
    public static async Task CompleteAsync<TSource>([NotNull] this IObservable<TSource> source,
                                                    AsyncOptions asyncOptions)
    {
      // OnNext is ignored; only termination or cancellation settles the task. TrySet* is used
      // because completion, error and cancellation can race, and only the first one counts.
      var taskCompletionSource = new TaskCompletionSource();
      using (source.AsStrong().Subscribe(Observer.Create<TSource>(
            Actions.Empty<TSource>,
            x => taskCompletionSource.TrySetException(x),
            () => taskCompletionSource.TrySetResult())))
      using (asyncOptions.CancellationToken.RegisterSafe(() => taskCompletionSource.TrySetCanceled()))
        await taskCompletionSource;
    }

    /// <summary>
    /// Return a <see cref="Task"/> completing successfully when this observable completes, or throwing an exception if this observable throws.
    /// </summary>
    public static async Task CompleteAsync<TSource>([NotNull] this IObservable<TSource> source)
    {
      // The state is null. Values are ignored, so the task ends only when the source completes or
      // fails.
      var taskCompletionSource = new TaskCompletionSource(null);
      using (source.AsStrong().Subscribe(Observer.Create<TSource>(
            Actions.Empty<TSource>,
            x => taskCompletionSource.TrySetException(x),
            () => taskCompletionSource.TrySetResult())))
        await taskCompletionSource;
    }

    /// <summary>
    /// Return a <see cref="Task"/> completing successfully when this observable completes, or throwing an exception if this observable throws or <paramref name="cancellationToken"/> is cancelled.
    /// </summary>
    public static async Task CompleteAsync<TSource>([NotNull] this IObservable<TSource> source,
                                                    CancellationToken cancellationToken)
    {
      // Values are ignored. The first of completion, error or cancellation settles the task, and
      // later signals are dropped by TrySet*.
      var taskCompletionSource = new TaskCompletionSource(null);
      using (source.AsStrong().Subscribe(Observer.Create<TSource>(
            Actions.Empty<TSource>,
            x => taskCompletionSource.TrySetException(x),
            () => taskCompletionSource.TrySetResult())))
      using (cancellationToken.RegisterSafe(() => taskCompletionSource.TrySetCanceled()))
        await taskCompletionSource;
    }

    /// <summary>
    /// Return a <see cref="Task"/> completing successfully when this observable completes, or throwing an exception if this observable throws.
    /// </summary>
    public static async Task CompleteAsync<TSource>([NotNull] this IObservable<TSource> source,
                                                    object state)
    {
      // The state object becomes the task's AsyncState so callers can identify the wait. Values
      // are ignored.
      var taskCompletionSource = new TaskCompletionSource(state);
      using (source.AsStrong().Subscribe(Observer.Create<TSource>(
            Actions.Empty<TSource>,
            x => taskCompletionSource.TrySetException(x),
            () => taskCompletionSource.TrySetResult())))
        await taskCompletionSource;
    }

    /// <summary>
    /// Return a <see cref="Task"/> completing successfully when this observable completes, or throwing an exception if this observable throws or <paramref name="cancellationToken"/> is cancelled.
    /// </summary>
    public static async Task CompleteAsync<TSource>([NotNull] this IObservable<TSource> source,
                                                    object state,
                                                    CancellationToken cancellationToken)
    {
      // The state is attached to the task. Whichever of completion, error or cancellation comes
      // first settles it.
      var taskCompletionSource = new TaskCompletionSource(state);
      using (source.AsStrong().Subscribe(Observer.Create<TSource>(
            Actions.Empty<TSource>,
            x => taskCompletionSource.TrySetException(x),
            () => taskCompletionSource.TrySetResult())))
      using (cancellationToken.RegisterSafe(() => taskCompletionSource.TrySetCanceled()))
        await taskCompletionSource;
    }

    /// <summary>
    /// Return a <see cref="Task"/> completing successfully when this observable completes, or throwing an exception if this observable throws or the task is cancelled via <see cref="AsyncOptions.CancellationToken"/>.
    /// </summary>
    public static Task ConsumeAsync<TSource>([NotNull] this IObservable<TSource> source,
                                             Func<TSource, Task> nextFunction,
                                             [GreaterThan(0)] int boundedCapacity,
                                             AsyncOptions asyncOptions)
    {
      // The capacity must be positive and limits how many received items wait for nextFunction.
      return ConsumeAsyncCore(source, nextFunction, boundedCapacity, asyncOptions.CancellationToken);
    }

    /// <summary>
    /// Return a <see cref="Task"/> completing successfully when this observable completes, or throwing an exception if this observable throws or the task is cancelled via <see cref="AsyncOptions.CancellationToken"/>.
    /// </summary>
    public static Task ConsumeAsync<TSource>([NotNull] this IObservable<TSource> source,
                                             Func<TSource, Task> nextFunction,
                                             AsyncOptions asyncOptions)
    {
      // -1 tells ConsumeAsyncCore to use an unbounded buffer.
      return ConsumeAsyncCore(source, nextFunction, -1, asyncOptions.CancellationToken);
    }

    /// <summary>
    /// Return a <see cref="Task"/> completing successfully when this observable completes, or throwing an exception if this observable throws or <paramref name="cancellationToken"/> is cancelled.
    /// </summary>
    public static Task ConsumeAsync<TSource>([NotNull] this IObservable<TSource> source,
                                             Func<TSource, Task> nextFunction,
                                             [GreaterThan(0)] int boundedCapacity,
                                             CancellationToken cancellationToken)
    {
      return ConsumeAsyncCore(source, nextFunction, boundedCapacity, cancellationToken);
    }

    /// <summary>
    /// Return a <see cref="Task"/> completing successfully when this observable completes, or throwing an exception if this observable throws or <paramref name="cancellationToken"/> is cancelled.
    /// </summary>
    public static Task ConsumeAsync<TSource>([NotNull] this IObservable<TSource> source,
                                             Func<TSource, Task> nextFunction,
                                             CancellationToken cancellationToken)
    {
      // -1 means unbounded, so OnNext never waits for the consumer.
      return ConsumeAsyncCore(source, nextFunction, -1, cancellationToken);
    }

    /// <summary>
    /// Items from the source are buffered and passed to nextFunction one at a time, in arrival
    /// order. Each call is awaited before the next item is taken. With a bounded capacity, OnNext
    /// blocks the producer while the buffer is full. For example, with capacity 2 and a slow
    /// nextFunction, a third item waits in Add until one is taken.
    /// </summary>
    private static async Task ConsumeAsyncCore<TSource>(IObservable<TSource> source,
                                                        Func<TSource, Task> nextFunction,
                                                        int boundedCapacity,
                                                        CancellationToken cancellationToken)
    {
      // Fails fast, before anything is subscribed or allocated.
      cancellationToken.ThrowIfCancellationRequested();

      // Signals the loop that an item arrived. Disposing it on termination makes the pending await
      // throw ObjectDisposedException, which ends the loop.
      using (var itemEvent = new AsyncManualResetEvent())
      using(var collection = boundedCapacity == -1 ? new BlockingCollection<TSource>() : new BlockingCollection<TSource>(boundedCapacity))
      {
        // This carries how the source terminated. It is awaited only after the loop exits, so a
        // source error is rethrown after buffered items were handled.
        var taskCompletionSource = new TaskCompletionSource();
        using (source.AsStrong().Subscribe(
              x =>
              {
                try
                {
                  // Blocks while a bounded buffer is full. Cancellation or an Add after
                  // CompleteAdding throws; both are swallowed so the producer is never faulted,
                  // and the item is dropped.
                  collection.Add(x, cancellationToken);
                  // Set only after Add succeeds, so the consumer never wakes to an empty buffer
                  // because of this item.
                  itemEvent.Set();
                }
                catch (OperationCanceledException) {}
                catch (InvalidOperationException) {}
              },
              x =>
              {
                try
                {
                  // CompleteAdding must come before the task is settled and the event disposed.
                  // That lets IsCompleted become true once the remaining items are drained.
                  collection.CompleteAdding();
                }
                catch (ObjectDisposedException) {}
                // The error is kept for the final await rather than stopping the drain loop
                // directly.
                taskCompletionSource.TrySetException(x);
                itemEvent.Dispose();
              },
              () =>
              {
                try
                {
                  // After this, TryTake still returns items already buffered. IsCompleted turns
                  // true only when the buffer is empty.
                  collection.CompleteAdding();
                }
                catch (ObjectDisposedException) {}
                taskCompletionSource.TrySetResult();
                itemEvent.Dispose();
              }))
        using (cancellationToken.RegisterSafe(() =>
              {
                try { itemEvent.Set(); }
                catch (ObjectDisposedException) {}
              }))
        {
          try
          {
            // The loop exits once adding is complete and the buffer is drained, or when the
            // disposed event throws.
            while (!collection.IsCompleted)
            {
              // Reset happens before draining. An item added during the drain sets the event
              // again, so the await below returns at once instead of missing it.
              itemEvent.Reset();
              cancellationToken.ThrowIfCancellationRequested();
              while (collection.TryTake(out TSource x))
                await nextFunction(x);
              // Waits for the next Set, or throws ObjectDisposedException once the source has
              // terminated.
              await itemEvent;
            }
          }
          catch (ObjectDisposedException) {}
        }
        // Completes normally on OnCompleted or rethrows the source's exception.
        await taskCompletionSource;
      }
    }

    /// <summary>
    /// Return a <see cref="Task{T}"/> completing successfully with the next value of this observable, or throwing an exception if this observable throws.
    /// </summary>
    public static async Task<TSource> NextAsync<TSource>([NotNull] this IObservable<TSource> source,
                                                         AsyncOptions asyncOptions)
    {
      // If the source completes without a value, the task is cancelled rather than left pending.
      // Only the first value is taken.
      var taskCompletionSource = new TaskCompletionSource<TSource>();
      using (source.AsStrong().Subscribe(Observer.Create<TSource>(
            x => taskCompletionSource.TrySetResult(x),
            x => taskCompletionSource.TrySetException(x),
            () => taskCompletionSource.TrySetCanceled())))
      using (asyncOptions.CancellationToken.RegisterSafe(() => taskCompletionSource.TrySetCanceled()))
        return await taskCompletionSource;
    }

    /// <summary>
    /// Return a <see cref="Task{T}"/> completing successfully with the next value of this observable, or throwing an exception if this observable throws.
    /// </summary>
    public static async Task<TSource> NextAsync<TSource>([NotNull] this IObservable<TSource> source)
    {
      // A first value sets the result. Completion with no value cancels the task, and an error
      // faults it.
      var taskCompletionSource = new TaskCompletionSource<TSource>();
      using (source.AsStrong().Subscribe(Observer.Create<TSource>(
            x => taskCompletionSource.TrySetResult(x),
            x => taskCompletionSource.TrySetException(x),
            () => taskCompletionSource.TrySetCanceled())))
        return await taskCompletionSource;
    }

    /// <summary>
    /// Return a <see cref="Task{T}"/> completing successfully with the next value of this observable, or throwing an exception if this observable throws or <paramref name="cancellationToken"/> is cancelled.
    /// </summary>
    public static async Task<TSource> NextAsync<TSource>([NotNull] this IObservable<TSource> source,
                                                         CancellationToken cancellationToken)
    {
      // The first of value, error, completion or token cancellation wins. Completion with no value
      // and token cancellation both surface as cancellation.
      var taskCompletionSource = new TaskCompletionSource<TSource>();
      using (source.AsStrong().Subscribe(Observer.Create<TSource>(
            x => taskCompletionSource.TrySetResult(x),
            x => taskCompletionSource.TrySetException(x),
            () => taskCompletionSource.TrySetCanceled())))
      using (cancellationToken.RegisterSafe(() => taskCompletionSource.TrySetCanceled()))
        return await taskCompletionSource;
    }

    /// <summary>
    /// Return a <see cref="Task{T}"/> completing successfully with the next value of this observable, or throwing an exception if this observable throws.
    /// </summary>
    public static async Task<TSource> NextAsync<TSource>([NotNull] this IObservable<TSource> source,
                                                         object state)
    {
      // The state object becomes the task's AsyncState. Completion with no value cancels the task.
      var taskCompletionSource = new TaskCompletionSource<TSource>(state);
      using (source.AsStrong().Subscribe(Observer.Create<TSource>(
            x => taskCompletionSource.TrySetResult(x),
            x => taskCompletionSource.TrySetException(x),
            () => taskCompletionSource.TrySetCanceled())))
        return await taskCompletionSource;
    }

    /// <summary>
    /// Return a <see cref="Task{T}"/> completing successfully with the next value of this observable, or throwing an exception if this observable throws or <paramref name="cancellationToken"/> is cancelled.
    /// </summary>
    public static async Task<TSource> NextAsync<TSource>([NotNull] this IObservable<TSource> source,
                                                         object state,
                                                         CancellationToken cancellationToken)
    {
      // The state is attached to the task. Completion with no value and token cancellation both
      // cancel it.
      var taskCompletionSource = new TaskCompletionSource<TSource>(state);
      using (source.AsStrong().Subscribe(Observer.Create<TSource>(
            x => taskCompletionSource.TrySetResult(x),
            x => taskCompletionSource.TrySetException(x),
            () => taskCompletionSource.TrySetCanceled())))
      using (cancellationToken.RegisterSafe(() => taskCompletionSource.TrySetCanceled()))
        return await taskCompletionSource;
    }

    /// <summary>
    /// Return a <see cref="Task{TSource}"/> completing successfully when this observable provides its first value, or throwing an exception if this observable throws or it is cancelled via <see cref="AsyncOptions.CancellationToken"/>.
    /// </summary>
    /// <remarks>See https://github.com/Reactive-Extensions/System.Reactive.Linq for source code.</remarks>
    /// <typeparam name="TSource">The sequence element type.</typeparam>
    /// <param name="source">Observable sequence to convert to a task.</param>
    /// <returns>A task that will receive the first element of the observable sequence.</returns>
    public static Task<TSource> ToTask<TSource>([NotNull] this IObservable<TSource> source,
                                                AsyncOptions asyncOptions)
    {
      // Only the token from asyncOptions is forwarded to the Rx conversion.
      return TaskObservableExtensions.ToTask(source, asyncOptions.CancellationToken);
    }
  }
}
