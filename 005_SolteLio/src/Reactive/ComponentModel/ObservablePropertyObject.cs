using SolteLio.Annotations;
using SolteLio.ComponentModel;
using SolteLio.Reactive.Subjects;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Reactive.Linq;
using System.Runtime.CompilerServices;

namespace SolteLio.Reactive.ComponentModel
{
    /// <summary>
    /// Base of the objects whose property changes are observed both as a stream of property names
    /// (<see cref="PropertyChanged"/>) and through <see cref="INotifyPropertyChanged"/>. Set stores a
    /// new value and raises the change only when the value differs.
    /// </summary>
    public abstract class ObservablePropertyObject : DisposableObject, IObservablePropertyChanged, INotifyPropertyChanged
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

        event PropertyChangedEventHandler INotifyPropertyChanged.PropertyChanged
        {
            add => PropertyChangedEvent += value;
            remove => PropertyChangedEvent -= value;
        }

        public IObservable<string> PropertyChanged => _weakSubject.Subscriber;

        [NotifyPropertyChangedInvocator]
        protected void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            // Stream subscribers are notified before event handlers, as PropertyChangedNotifier does.
            _weakSubject.OnNext(propertyName);
            PropertyChangedEvent.Raise(this, propertyName);
        }

        /// <summary>
        /// Tells that every property may have changed (a null property name).
        /// </summary>
        protected void OnPropertiesChanged()
        {
            OnPropertyChanged(null);
        }

        /// <summary>
        /// Raises the target property's change whenever the source property changes (or all
        /// properties do), for a property derived from another.
        /// </summary>
        protected void Link([NotNull] string sourcePropertyName, [NotNull] string targetPropertyName)
        {
            Disposable.Add(PropertyChanged.Where(x => x == null || x == sourcePropertyName)
                                          .Subscribe(_ => OnPropertyChanged(targetPropertyName)));
        }

        /// <summary>
        /// Reads <paramref name="member"/> under the lock of <paramref name="syncRoot"/>, pairing with the locked Set.
        /// </summary>
        protected TProperty Get<TProperty>([NotNull] object syncRoot, ref TProperty member)
        {
            lock (syncRoot)
            {
                return member;
            }
        }

        protected bool Set<TProperty>(ref TProperty member, TProperty value, [CallerMemberName] string propertyName = null)
        {
            if (EqualityComparer<TProperty>.Default.Equals(member, value))
                return false;

            member = value;
            OnPropertyChanged(propertyName);
            return true;
        }

        /// <summary>
        /// Like Set, with the value compared and stored under the lock of <paramref name="syncRoot"/>;
        /// the change is raised outside the lock.
        /// </summary>
        protected bool Set<TProperty>([NotNull] object syncRoot, ref TProperty member, TProperty value, [CallerMemberName] string propertyName = null)
        {
            lock (syncRoot)
            {
                if (EqualityComparer<TProperty>.Default.Equals(member, value))
                    return false;

                member = value;
            }

            OnPropertyChanged(propertyName);
            return true;
        }
    }
}
