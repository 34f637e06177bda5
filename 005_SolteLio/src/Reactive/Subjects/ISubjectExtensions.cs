/*
 * Helpers that wrap an ISubject in SafeSubject or WeakSubject, plus shortcuts for pushing
 * Unit.Default or an EventPattern built from a sender and event args.
 */
using System.Reactive;
using System.Reactive.Subjects;

namespace SolteLio.Reactive.Subjects;

public static class ISubjectExtensions
{
    public static SafeSubject<T> AsSafe<T>([NotNull] this ISubject<T> subject)
            => subject is SafeSubject<T> safeSubject ? safeSubject : new SafeSubject<T>(subject);

    public static
            WeakSubject<T> AsSafeWeak<T>([NotNull] this ISubject<T> subject)
            => new WeakSubject<T>(subject.AsSafe());

    public static WeakSubject<T> AsWeak<T>([NotNull] this ISubject<T> subject) => new WeakSubject<T>(subject);

    public static void OnNext<TSender, TEventArgs>
            ([NotNull] this ISubject<EventPattern<TSender, TEventArgs>> subject, TSender sender,
             TEventArgs eventArgs)
            where TEventArgs : EventArgs
            => subject.OnNext(new EventPattern<TSender, TEventArgs>(sender, eventArgs));

    public static void OnNext([NotNull] this ISubject<Unit> subject) => subject.OnNext(Unit.Default);

    /// <summary>
    /// The same signal for an observer that is not a subject (e.g. a WeakSubject).
    /// </summary>
    public static void OnNext([NotNull] this IObserver<Unit> observer) => observer.OnNext(Unit.Default);

    public static void OnNext<TSender>([NotNull] this ISubject<EventPattern<TSender, EventArgs>> subject,
                                       TSender sender)
            => subject.OnNext(new EventPattern<TSender, EventArgs>(sender, EventArgs.Empty));
}
