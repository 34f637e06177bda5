/*
 * Publishes property changes on two channels: a WeakSubject exposed as the PropertyChanged
 * observable, and a classic PropertyChanged event. Notify pushes the name to the subject first and
 * then raises the event. NotifyAll pushes null and raises the all-properties form. Disposing
 * disposes the subject.
 */
using SolteLio.Annotations;
using SolteLio.ComponentModel;
using SolteLio.Reactive.Subjects;
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace SolteLio.Reactive.ComponentModel
{
    public sealed class PropertyChangedNotifier : DisposableObject, IObservablePropertyChanged, INotifyPropertyChanged
    {
        private readonly WeakSubject<string> _weakSubject = new WeakSubject<string>();

        private event PropertyChangedEventHandler PropertyChangedEvent;

        protected override void OnDisposing()
        {
            using (_weakSubject)
            {
            }

            base.OnDisposing();
        }

        /// <summary>
        /// The event is implemented explicitly because the public PropertyChanged name is taken by
        /// the observable.
        /// </summary>
        event PropertyChangedEventHandler INotifyPropertyChanged.PropertyChanged
        { 
            add => PropertyChangedEvent += value;
            remove => PropertyChangedEvent -= value;
        }

        [NotifyPropertyChangedInvocator]
        public void Notify([CallerMemberName] string propertyName = null)
        {
            _weakSubject.OnNext(propertyName);
            PropertyChangedEvent.Raise(this, propertyName);
        }

        public void NotifyAll()
        {
            // Null stands for every property, and the name filters in
            // IObservablePropertyChangedExtensions let it through.
            _weakSubject.OnNext(null);
            PropertyChangedEvent.RaiseAll(this);
        }

        public IObservable<string> PropertyChanged => _weakSubject.Subscriber;
    }
}
