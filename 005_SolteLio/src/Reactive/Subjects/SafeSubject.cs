/*
 * Wraps a subject so that publishing goes straight to it, while subscriptions go through a
 * SafeObservable built over it. Every Subscribe and On* call throws once the object is disposed.
 * Disposing also disposes the SafeObservable, and the wrapped subject when it is IDisposable,
 * whether it was created here or passed in.
 */
using System.Reactive.Subjects;

namespace SolteLio.Reactive.Subjects;

#pragma warning disable CA1001

public sealed class SafeSubject<T> : DisposableObject, ISubject<T>
{
    private readonly IDisposable _disposableSubject;
    private readonly SafeObservable<T> _safeObservable;
    private readonly ISubject<T> _subject;

    public SafeSubject()
    {
        Subject<T> subject;
        _subject = subject = new Subject<T>();
        _disposableSubject = subject;
        _safeObservable = new SafeObservable<T>(subject);
    }

    public SafeSubject([NotNull] ISubject<T> subject)
    {
        Ensure.NotNull(subject, nameof(subject));

        _subject = subject;
        _disposableSubject = subject as IDisposable;
        _safeObservable = new SafeObservable<T>(subject);
    }

    protected override void OnDisposing()
    {
        // Disposes the subject first, then the SafeObservable; a null _disposableSubject is
        // skipped by using.
        using (_disposableSubject) using (_safeObservable) { }

        base.OnDisposing();
    }

    public IDisposable Subscribe([NotNull] IObserver<T> observer)
    {
        Ensure.NotNull(observer, nameof(observer));
        ThrowIfDisposed();

        return _safeObservable.Subscribe(observer);
    }

    public void OnCompleted()
    {
        ThrowIfDisposed();

        _subject.OnCompleted();
    }

    public void OnError([NotNull] Exception error)
    {
        Ensure.NotNull(error, nameof(error));
        ThrowIfDisposed();

        _subject.OnError(error);
    }

    public void OnNext(T value)
    {
        ThrowIfDisposed();

        _subject.OnNext(value);
    }
}

#pragma warning restore CA1001
