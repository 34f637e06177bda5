/*
 * Decouples publishing from delivery: OnNext, OnError and OnCompleted only enqueue an event and
 * schedule Dequeue on the scheduler, which is Scheduler.Default unless one is given. Dequeue
 * drains the queue into the wrapped subject, and two flags keep the drain to one pass at a time,
 * so events reach subscribers one after another in enqueue order. Subscribe skips the queue and
 * goes straight to the wrapped subject. Disposing stops the drain and disposes the wrapped subject
 * when it is IDisposable, including one passed in by the caller.
 */
using System.Collections.Concurrent;
using System.Reactive;
using System.Reactive.Concurrency;
using System.Reactive.Subjects;
using SolteLio.Threading;

namespace SolteLio.Reactive.Subjects;

#pragma warning disable CA1001

public sealed class QueuedSubject<T> : DisposableObject, ISubject<T>
{
    private readonly IDisposable            _disposableSubject;
    private readonly IScheduler             _scheduler;
    private readonly ISubject<T>            _subject;
    /// <summary>
    /// _dequeue marks that work was queued; _dequeueing is held by the one Dequeue call that is
    /// draining.
    /// </summary>
    private readonly InterlockedFlag        _dequeue       = new InterlockedFlag();
    private readonly InterlockedFlag        _dequeueing    = new InterlockedFlag();
    private readonly ConcurrentQueue<QueuedEvent> _queue = new ConcurrentQueue<QueuedEvent>();
    private volatile bool                   _subjectDisposed;

    public QueuedSubject()
    {
        SafeSubject<T> subject = new SafeSubject<T>();

        _subject = subject;
        _disposableSubject = subject;
        _scheduler = Scheduler.Default;
    }

    public QueuedSubject([NotNull] ISubject<T> subject)
    {
        Ensure.NotNull(subject, nameof(subject));

        _subject = subject;
        _disposableSubject = subject as IDisposable;
        _scheduler = Scheduler.Default;
    }

    public QueuedSubject([NotNull] ISubject<T> subject, [NotNull] IScheduler scheduler)
    {
        Ensure.NotNull(subject, nameof(subject));
        Ensure.NotNull(scheduler, nameof(scheduler));

        _subject = subject;
        _disposableSubject = subject as IDisposable;
        _scheduler = scheduler;
    }

    public QueuedSubject([NotNull] IScheduler scheduler)
    {
        Ensure.NotNull(scheduler, nameof(scheduler));

        SafeSubject<T> subject = new SafeSubject<T>();

        _subject = subject;
        _disposableSubject = subject;
        _scheduler = scheduler;
    }

    protected override void OnDisposing()
    {
        // Set first, so a running drain stops at its next check and swallows an
        // ObjectDisposedException it meets.
        _subjectDisposed = true;
        // A using block on a null reference does nothing, which covers a wrapped subject that is
        // not IDisposable.
        using (_disposableSubject) { }

        base.OnDisposing();
    }

    private void Dequeue()
    {
        while (_dequeue)
        {
            // If another call holds the drain, this one leaves; the holder rechecks _dequeue after
            // releasing, so the new event is still drained.
            if (!_dequeueing.TrySet()) break;
            // Cleared before draining, so an event enqueued during the drain sets it again and the
            // outer loop makes another pass.
            _dequeue.Reset();
            try
            {
                while (!_subjectDisposed && _queue.TryDequeue(out QueuedEvent value)) value.Notify(_subject);
            }
            catch (ObjectDisposedException) when (_subjectDisposed)
            {
            }
            finally
            {
                _dequeueing.Reset();
            }
        }
    }

    public IDisposable Subscribe([NotNull] IObserver<T> observer)
    {
        Ensure.NotNull(observer, nameof(observer));

        return _subject.Subscribe(observer);
    }

    public void OnCompleted()
    {
        _queue.Enqueue(new CompletedEvent());
        _dequeue.Set();
        _scheduler.Schedule(Dequeue);
    }

    public void OnError(Exception error)
    {
        _queue.Enqueue(new ErrorEvent(error));
        _dequeue.Set();
        _scheduler.Schedule(Dequeue);
    }

    public void OnNext(T value)
    {
        _queue.Enqueue(new NextEvent(value));
        _dequeue.Set();
        _scheduler.Schedule(Dequeue);
    }

    /// <summary>
    /// Each queued call is kept as an object that replays it on the subject, so completion and
    /// errors keep their place among the values.
    /// </summary>
    private abstract class QueuedEvent
    {
        protected QueuedEvent() { }

        public abstract void Notify(ISubject<T> subject);
    }

    private sealed class CompletedEvent : QueuedEvent
    {
        public override void Notify([NotNull] ISubject<T> subject)
        {
            Ensure.NotNull(subject, nameof(subject));

            subject.OnCompleted();
        }
    }

    private sealed class ErrorEvent : QueuedEvent
    {
        private readonly Exception _error;

        public ErrorEvent(Exception error) => _error = error;

        public override void Notify([NotNull] ISubject<T> subject)
        {
            Ensure.NotNull(subject, nameof(subject));
            subject.OnError(_error);
        }
    }

    private sealed class NextEvent : QueuedEvent
    {
        private readonly T _value;

        public NextEvent(T value) => _value = value;

        public override void Notify([NotNull] ISubject<T> subject)
        {
            Ensure.NotNull(subject, nameof(subject));
            subject.OnNext(_value);
        }
    }
}

#pragma warning restore CA1001
