/*
 * Narrows an IObservablePropertyChanged name stream to a single property. Subscribe runs an action
 * on each matching name. ToObservable builds a PropertyObservable that re-reads the property
 * through a delegate on each match and pushes the value. It can optionally push the current value
 * first. The property name is resolved once, when these methods are called. A null name passes
 * every filter, so "all properties changed" notifications count as a match.
 */
using System;
using System.Linq.Expressions;
using System.Reactive.Concurrency;
using System.Reactive.Linq;
using SolteLio.Diagnostics;
using PostSharp.Patterns.Contracts;

namespace SolteLio.Reactive.ComponentModel
{
    public static class IObservablePropertyChangedExtensions
    {
        /// <summary>
        /// propertyNameFunction is invoked once here, not per notification. The returned
        /// subscription must be disposed to stop the action.
        /// </summary>
        public static IDisposable Subscribe<TSource>([NotNull] this TSource source, [NotNull] Func<TSource, string> propertyNameFunction, [NotNull] Action action) where TSource : class, IObservablePropertyChanged
        {
            var propertyName = propertyNameFunction(source);

            var subscription = source.PropertyChanged
                .Where(x => x == null || x == propertyName)
                .Subscribe(_ => action());

            return subscription;
        }

        public static IObservable<TProperty> ToObservable<TSource, TProperty>([NotNull] this TSource source, [NotNull] Expression<Func<TSource, TProperty>> propertyExpression, bool observeCurrent) where TSource : class, IObservablePropertyChanged
        {
            var propertyName = SolteLio.Linq.Expressions.GetPropertyName(propertyExpression);

            // The expression is compiled once per ToObservable call, and every later read reuses
            // that compiled delegate.
            return new PropertyObservable<TSource, TProperty>(source, propertyName, propertyExpression.Compile(), observeCurrent);
        }

        public static IObservable<TProperty> ToObservable<TSource, TProperty>([NotNull] this TSource source, [NotNull] Func<TSource, string> propertyNameFunction, 
            [NotNull] Func<TSource, TProperty> propertyFunction, bool observeCurrent) where TSource : class, IObservablePropertyChanged
        {
            var propertyName = propertyNameFunction(source);

            return new PropertyObservable<TSource, TProperty>(source, propertyName, propertyFunction, observeCurrent);
        }

        private class PropertyObservable<TSource, TProperty> : IObservable<TProperty> where TSource : IObservablePropertyChanged
        {
            private readonly bool _observeCurrent;
            private readonly Func<TSource, TProperty> _propertyFunction;
            private readonly string _propertyName;
            private readonly TSource _source;

            public PropertyObservable(TSource source, string propertyName, Func<TSource, TProperty> propertyFunction, bool observeCurrent)
            {
                _source = source;
                _observeCurrent = observeCurrent;
                _propertyName = propertyName;
                _propertyFunction = propertyFunction;
            }

            /// <summary>
            /// The change subscription is made before the current value is read, so a change
            /// between the read and the subscription is not lost. When observeCurrent is set, each
            /// observer gets its own lock object that orders the initial value against early change
            /// callbacks.
            /// </summary>
            public IDisposable Subscribe(IObserver<TProperty> observer)
            {
                // A null syncRoot means callbacks forward without waiting. That is the case from
                // the start when observeCurrent is false, and after the initial value has been
                // sent when it is true.
                var syncRoot = _observeCurrent ? new object() : null;
                
                var subscription = _source.PropertyChanged
                    .Where(x => x == null || x == _propertyName)
                    .Subscribe(x =>
                    {
                        // The captured variable is copied first so the null check and the lock use
                        // the same object even if it is cleared meanwhile. A callback that finds
                        // the lock held waits on the empty block until the initial OnNext is done.
                        var sync = syncRoot;
                        if (sync != null)
                        {
                            lock (sync.CheckLock())
                            {
                            }
                        }

                        observer.OnNext(_propertyFunction(_source));
                    },
                    ex =>
                    {
                        var sync = syncRoot;
                        if (sync != null)
                        {
                            lock (sync.CheckLock())
                            {
                            }
                        }

                        observer.OnError(ex);
                    },
                    () =>
                    {
                        var sync = syncRoot;
                        if (sync != null)
                        {
                            lock (sync.CheckLock())
                            {
                            }
                        }

                        observer.OnCompleted();
                    });

                // If reading or sending the initial value throws, the change subscription is
                // disposed before rethrowing, so no handler stays attached for a subscriber that
                // never got a disposable.
                try
                {
                    if (_observeCurrent)
                    {
                        lock (syncRoot.CheckLock())
                        {
                            observer.OnNext(_propertyFunction(_source));
                        }

                        // Clearing the captured variable lets later callbacks skip locking.
                        syncRoot = null;
                    }

                    return Disposable.Delegate(() =>
                    {
                        using (subscription)
                        {
                        }
                    });
                }
                catch
                {
                    using (subscription)
                    {
                    }

                    throw;
                }
            }
        }
    }
}
