/*
 * Acts as an observer that forwards OnNext, OnError and OnCompleted to a subject, while
 * subscribers reach it only through the Subscriber property of a WeakObservable built over that
 * subject. With no argument it creates and owns a SafeSubject. Every member throws after disposal,
 * and disposal also disposes the WeakObservable, and the subject when it is IDisposable.
 */
using System.Reactive.Subjects;

namespace SolteLio.Reactive.Subjects;

#pragma warning disable CA1001

public sealed class WeakSubject<T> : DisposableObject, IObserver<T>
{
    private readonly IDisposable       _disposableSubject;
    private readonly ISubject<T>       _subject;
    private readonly WeakObservable<T> _weakObservable;

    public WeakSubject()
    {
        SafeSubject<T> subject;
        _subject = subject = new SafeSubject<T>();
        _disposableSubject = subject;
        _weakObservable = new WeakObservable<T>(subject);
    }

    public WeakSubject([NotNull] ISubject<T> subject)
    {
        Ensure.NotNull(subject, nameof(subject));

        _subject = subject;
        _disposableSubject = subject as IDisposable;
        _weakObservable = new WeakObservable<T>(subject);
    }

    protected override void OnDisposing()
    {
        using (_disposableSubject) using (_weakObservable) { }

        base.OnDisposing();
    }

    /// <summary>
    /// Subscribers must use this stream, since the class itself is not IObservable.
    /// </summary>
    public IObservable<T> Subscriber
    {
        get
        {
            ThrowIfDisposed();
            return _weakObservable.Subscriber;
        }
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
