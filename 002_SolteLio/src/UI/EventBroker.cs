/*
 * Wraps each raised value in an Event<T> and pushes it through one weak subject that all
 * subscribers share, and each subscriber keeps only events of its own Event<T> type. Handle
 * subscribers act on an event only until one of them returns true and marks it Handled. Listen
 * subscribers receive every event of their type regardless. The extension methods adapt
 * parameterless or void callbacks to these two forms, and the void Handle variants always claim
 * the event.
 */
using System;
using System.Reactive.Linq;
using SolteLio.Reactive.Subjects;

namespace SolteLio.UI
{
    public class Event<T>
    {
        public Event([NotNull] T data)
        {
            Data = data;
        }

        public T Data { get; }
        /// <summary>
        /// Set by the first Handle subscriber that returns true; Listen subscribers never read it.
        /// </summary>
        public bool Handled { get; set; }
    }

    public sealed class EventBroker : DisposableObject, IEventBroker
    {
        public static readonly EventBroker Default = new EventBroker();

        private readonly WeakSubject<object> _weakEvents = new WeakSubject<object>();

        protected override void OnDisposing()
        {
            // The shared Default instance refuses disposal; any other instance disposes its weak
            // subject before base disposal.
            if (this == Default)
                throw new InvalidOperationException("Cannot dispose default instance.");

            using (_weakEvents)
            {
            }

            base.OnDisposing();
        }

        public IDisposable Handle<T>([NotNull] Func<T, bool> function)
        {
            var wrapper = _weakEvents.Subscriber.Where(x => x is Event<T>)
                .Subscribe(x =>
                {
                    var @event = (Event<T>)x;
                    // Once a handler has returned true, Handled stays true and later Handle
                    // subscribers skip this event.
                    if (!@event.Handled)
                        @event.Handled = function(@event.Data);
                });
            return wrapper;
        }

        public IDisposable Listen<T>([NotNull] Action<T> action)
        {
            var wrapper = _weakEvents.Subscriber.Where(x => x is Event<T>)
                .Subscribe(x => action(((Event<T>)x).Data));
            return wrapper;
        }

        public void Raise<T>([NotNull] T data)
        {
            _weakEvents.OnNext(new Event<T>(data));
        }
    }

    public static class IEventBrokerExtensions
    {
        public static IDisposable Listen<T>([NotNull] this IEventBroker broker, [NotNull] Action action)
        {
            var wrapper = broker.Listen<T>(_ => action());
            return wrapper;
        }

        public static IDisposable Handle<T>([NotNull] this IEventBroker broker, [NotNull] Func<bool> function)
        {
            var wrapper = broker.Handle<T>(_ => function());
            return wrapper;
        }

        public static IDisposable Handle<T>([NotNull] this IEventBroker broker, [NotNull] Action action)
        {
            var wrapper = broker.Handle<T>(_ =>
            {
                action();
                return true;
            });
            return wrapper;
        }

        public static IDisposable Handle<T>([NotNull] this IEventBroker broker, [NotNull] Action<T> action)
        {
            var wrapper = broker.Handle<T>(x =>
            {
                action(x);
                return true;
            });
            return wrapper;
        }

        /// <summary>
        /// Raises a default-constructed T, for event types that carry no data.
        /// </summary>
        public static void Raise<T>([NotNull] this IEventBroker broker) where T : new()
        {
            broker.Raise(new T());
        }
    }
}
