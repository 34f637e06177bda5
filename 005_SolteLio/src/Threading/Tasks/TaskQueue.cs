#nullable enable
using System;
using System.Threading;
using System.Threading.Tasks;
using SolteLio.Collections.Concurrent;
using SolteLio.Diagnostics;
using static SolteLio.Guard;

namespace SolteLio.Threading.Tasks
{
  /// <summary>
  ///   A queue of asyncronous tasks for concurrent execution.
  /// </summary>
  /// <remarks>
  ///   This class establishes an in-memory queue of asyncronous tasks intended for concurrent consumption.
  /// </remarks>
  public sealed class TaskQueue : DisposableObject
  {
    /// <summary>
    ///   The queue cancellation token source
    /// </summary>
    private CancellationTokenSource _cts;

    /// <summary>
    ///   The asynchronous task queue where asynchronous work items are stored.
    /// </summary>
    private readonly AsyncConcurrentQueue<Func<Task>> _queue;

    /// <summary>
    /// The <see cref="TaskScheduler"/> that schedules the tasks executed by the queue.
    /// </summary>
    private readonly TaskScheduler _scheduler;

    /// <summary>
    ///   Non-overlapping task for starting consumption of the queue.  It is assumed that this is a client usage error to
    ///   attempt to start the queue concurrently, in which case only one will succeed.  While the queue can be started
    ///   only once without stopping it first, attempts to start it concurrently may inadvertently invoke this method
    ///   multiple times.
    /// </summary>
    private readonly InterlockedTask _task;

    /// <summary>
    ///   Starts a new task queue.
    /// </summary>
    /// <param name="scheduler">
    /// The <see cref="TaskScheduler"/> that schedules the tasks executed by the queue.
    /// </param>
    /// <returns>
    ///   A <see cref="TaskQueue" /> object.
    /// </returns>
    public static TaskQueue StartNew([NotNull] TaskScheduler scheduler)
    {
      // The queue is created and started in one expression, so the caller receives a queue that is
      // already consuming.
      return New(() => new TaskQueue(scheduler)).Do(x => x.Start()).Get();
    }

    /// <summary>
    ///   Starts a new task queue.
    /// </summary>
    /// <returns>
    ///   A <see cref="TaskQueue" /> object.
    /// </returns>
    public static TaskQueue StartNew()
    {
      return New(() => new TaskQueue(TaskScheduler.Default)).Do(x => x.Start()).Get();
    }

    /// <inheritdoc cref="TaskQueue"/>
    /// <param name="scheduler">
    /// The <see cref="TaskScheduler"/> that schedules the tasks executed by the queue.
    /// </param>
    public TaskQueue([NotNull] TaskScheduler scheduler)
    {
      _cts = new CancellationTokenSource();
      _queue = new AsyncConcurrentQueue<Func<Task>>();
      _task = new InterlockedTask();

      _scheduler = scheduler;
    }

    /// <inheritdoc />
    protected override void OnDisposing()
    {
      // The token is cancelled before the queue and the source are disposed at the end of the
      // using blocks. This way a running consumer sees cancellation before the resources it uses
      // go away.
      using (_queue)
      using (_cts)
      {
        _cts.Cancel();
      }

      base.OnDisposing();
    }

    /// <summary>
    ///   Synchronus operation adding a task to the queue.
    /// </summary>
    /// <param name="item">The task.</param>
    /// <exception cref="ObjectDisposedException">
    ///   Cannot <see cref="Enqueue(System.Func{System.Threading.Tasks.Task})"/> because the base <see cref="DisposableObject"/> is disposed.
    /// </exception>
    public void Enqueue([NotNull] Func<Task> item)
    {
      _queue.Enqueue(item);
    }

    /// <summary>
    ///   Asynchronously adds a task to the queue.
    /// </summary>
    /// <param name="item">The task.</param>
    /// <returns>The task.</returns>
    /// <exception cref="ObjectDisposedException">
    ///   Cannot <see cref="EnqueueAsync(System.Func{System.Threading.Tasks.Task})"/> because the base <see
    ///   cref="DisposableObject"/> is disposed.
    /// </exception>
    /// <exception cref="Exception">
    ///   If either the enqueued item or the queue itself throws an exception, it is propagated.
    /// </exception>
    [TraceAsync]
    public Task EnqueueAsync([NotNull] Func<Task> item)
    {
      var tcs = new TaskCompletionSource();

      // The wrapper starts the caller's work only when the consumer dequeues it. The caller's
      // result is tied to the actual task before that task is awaited, so the queue also waits for
      // the item to finish before running the next one.
      _queue.Enqueue(async () =>
      {
        Task t;
        try { t = item(); }
        catch (Exception ex) { t = Task.FromException(ex); }
        tcs.CompleteWith(t);

        await t;
      });

      // Callers get the completion source's task through the disposable wait rather than the
      // queued item itself, so disposing the queue can end the wait even if the item never runs.
      return this.Disposable.WaitAsync(this, tcs);
    }

    /// <summary>
    /// Asynchronously adds a task to the queue.
    /// </summary>
    /// <param name="item">The task.</param>
    /// <typeparam name="T">The value resulting from the task.</typeparam>
    /// <returns>The task.</returns>
    /// <exception cref="ObjectDisposedException">
    ///   Cannot <see cref="EnqueueAsync(System.Func{System.Threading.Tasks.Task})"/> because the base <see
    ///   cref="DisposableObject"/> is disposed.
    /// </exception>
    /// <exception cref="Exception">
    ///   If either the enqueued item or the queue itself throws an exception, it is propagated.
    /// </exception>
    [TraceAsync]
    public Task<T> EnqueueAsync<T>([NotNull] Func<Task<T>> item)
    {
      var tcs = new TaskCompletionSource<T>();

      // The same pattern as the non-generic overload applies. The typed completion source carries
      // the item's result back to the caller, while the queue awaits the item to keep execution
      // one at a time.
      _queue.Enqueue(async () =>
      {
        Task<T> t;
        try { t = item(); }
        catch (Exception ex) { t = Task.FromException<T>(ex); }
        tcs.CompleteWith(t);

        await t;
      });

      return this.Disposable.WaitAsync(this, tcs);
    }

    /// <summary>
    ///   Starts consuming the queue.
    /// </summary>
    public void Start()
    {
      // GetOrSet keeps at most one running consuming task, so a second Start before Stop does not
      // begin a second consumer; a consumer that StopAsync ended is replaced, under a new source
      // since the old one stays cancelled. MaxDegreeOfParallelism of 1 runs queued items one at a
      // time, in the order they were dequeued, on the chosen scheduler.
      _task.GetOrSet(() => _queue.ConsumeAsync(new AsyncParallelOptions
      {
        MaxDegreeOfParallelism = 1,
        TaskScheduler = _scheduler,
        CancellationToken = (_cts.IsCancellationRequested ? _cts = new CancellationTokenSource() : _cts).Token
      }, x => x()), true, true, true)
        .IgnoreFaulted();
    }

    /// <summary>
    ///   Stops the queue from executing.
    /// </summary>
    [TraceAsync]
    public async Task StopAsync()
    {
      // Cancelling first signals the consumer to stop. Awaiting the stored task then returns only
      // after the item in progress has observed cancellation or finished; the consumer's own
      // cancellation is not rethrown. If Start was never called, nothing is awaited.
      _cts.Cancel();

      if (_task.TryGet(out var task))
        await task!.IgnoreFaultedAsync();
    }
  }
}
