/*
 * Wraps another tracer listener so events are queued and handed to it by a background queue task
 * instead of on the caller's thread. TraceCore filters each event, takes a free slot from a
 * semaphore without waiting, and enqueues the event, or counts it as dropped when no slot is free.
 * The queue task's TraceEvent delegate frees the slot, reports any drops as one critical event,
 * then forwards the queued event.
 */
namespace SolteLio.Diagnostics {
  using SolteLio.Threading;
  using SolteLio.Threading.Tasks;
  using Newtonsoft.Json;
  using System;
  using System.Threading;
  using System.Threading.Tasks;


  public class AsyncTracerListener : TracerListener {

    #region Constants

    /// <summary>
    /// Example: with 10000 events already waiting, the 10001st is dropped and counted.
    /// </summary>
    private const int DefaultMaxQueuedEvents = 10000;

    #endregion


    #region Private Static Fields

    private static readonly TracerSource Source;

    #endregion


    #region Private Fields

    /// <summary>
    /// Counts events refused while every slot was taken; it is reset to zero when the count is
    /// reported.
    /// </summary>
    private readonly InterlockedInt64  _droppedCount;
    private readonly ITracerListener   _listener;
    private readonly Semaphore         _queueSemaphore;
    private readonly QueueTask<Tuple<string, TraceEvent>> _queueTask;

    #endregion


    #region Public Constructors

    public AsyncTracerListener(ITracerListener listener)
      : this(listener, DefaultMaxQueuedEvents) { }
    public AsyncTracerListener(
      [NotNull] ITracerListener listener, [GreaterThan(0)] int maxQueuedEvents
    ) {
      _droppedCount   = new InterlockedInt64();
      _listener       = listener;
      // The initial count equals the maximum, so every queue slot starts free.
      _queueSemaphore = new Semaphore(maxQueuedEvents, maxQueuedEvents);
      _queueTask      = QueueTask.StartNew<Tuple<string, TraceEvent>>(TraceEvent);
    }

    #endregion


    #region Protected Methods

    /// <summary>
    /// The empty nested using blocks dispose the innermost object first: the semaphore, then the
    /// queue task, then the wrapped listener.
    /// </summary>
    protected override void OnDisposing() {
      using (_listener)
      using (_queueTask)
      using (_queueSemaphore) { }

      base.OnDisposing();
    }

    /// <inheritdoc />
    protected override void TraceCore(
      [NotEmpty]  string     source,
      [NotNull]   TraceEvent traceEvent
    ) {
      ThrowIfDisposed();

      // The wrapped listener's own filter wins, and DefaultFilter applies only when it has none.
      var filter = _listener.Filter ?? DefaultFilter;

      if (filter(source, traceEvent)) {
        // A zero timeout means tracing never blocks the caller.
        if (_queueSemaphore.WaitOne(0))
          _queueTask.Enqueue(Tuple.Create(source, traceEvent));
        else
          _droppedCount.Increment();
      }
    }

    #endregion


    #region Private Methods

    private async Task TraceEvent(Tuple<string, TraceEvent> traceEvent, AsyncOptions asyncOptions) {
      try {
        // The slot is freed as soon as the event is taken off the queue, so the limit counts
        // waiting events, not the one being delivered.
        _queueSemaphore.Release();

        // Exchange reads and zeroes the count in one step, so a drop that lands right after it
        // goes into the next report.
        var droppedCount = _droppedCount.Exchange(0);

        if (droppedCount > 0) {
          var message = $"{droppedCount} trace events were dropped.";

          var droppedEvent = new TraceEventBuilder {
            EventType = TraceEventType.Critical,
            Message   = message,
            Location  = TraceLocation.Here()
          }.ToEvent();

          if (_listener.IsAsyncSupported)
            await _listener.TraceAsync(Source.Name, droppedEvent, asyncOptions);
          else
            _listener.Trace(Source.Name, droppedEvent);
        }

        if (_listener.IsAsyncSupported)
          await _listener.TraceAsync(traceEvent.Item1, traceEvent.Item2, asyncOptions);
        else
          _listener.Trace(traceEvent.Item1, traceEvent.Item2);
      } catch {  }
    }

    #endregion


    #region Static Constructors

    /// <summary>
    /// Dropped-event reports are traced under this type's source name.
    /// </summary>
    static AsyncTracerListener() { Source = TracerSource.ForType(typeof(AsyncTracerListener)); }

    #endregion

  }
}
