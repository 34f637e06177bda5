/*
 * Adapts any INotifyPropertyChanged object into an IObservablePropertyChanged. Each ToObservable
 * call builds a new wrapper that turns the PropertyChanged event into a stream of property names.
 * The wrapper hands that stream out through the Subscriber of a WeakObservable made by AsSafeWeak.
 */
using SolteLio.Reactive.ComponentModel;
using System;
using System.ComponentModel;
using System.Reactive.Concurrency;
using System.Reactive.Disposables;
using System.Reactive.Linq;
using PostSharp.Patterns.Contracts;

namespace SolteLio.Reactive.ComponentModel
{
    public static class INotifyPropertyChangedExtensions
    {
        public static IObservablePropertyChanged ToObservable([NotNull] this INotifyPropertyChanged source)
        {
            return new NotifyPropertyChangedObservable(source);
        }

        private class NotifyPropertyChangedObservable : IObservablePropertyChanged
        {
            private readonly WeakObservable<string> _weakPropertyChanged;

            public NotifyPropertyChangedObservable(INotifyPropertyChanged source)
            {
                // FromEvent attaches a handler to the source event when the stream is subscribed
                // and detaches it when that subscription is disposed. Scheduler.Immediate runs
                // both steps synchronously on the calling thread. Select keeps only each event's
                // PropertyName.
                _weakPropertyChanged = Observable
                    .FromEvent<PropertyChangedEventHandler, PropertyChangedEventArgs>(x => source.PropertyChanged += x,
                        x => source.PropertyChanged -= x, Scheduler.Immediate)
                    .Select(x => x.PropertyName)
                    .AsSafeWeak();
            }

            public IObservable<string> PropertyChanged => _weakPropertyChanged.Subscriber;
        }
    }
}
