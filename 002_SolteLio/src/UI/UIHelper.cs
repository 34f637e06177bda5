namespace SolteLio.UI
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Linq.Expressions;
    using System.Reactive.Linq;
    using System.Reactive.Subjects;
    using System.Runtime.CompilerServices;
    using System.Threading;
    using System.Threading.Tasks;
    using SolteLio.Reactive.ComponentModel;
    using SolteLio.Threading;
    using SolteLio.Threading.Tasks;
    using JetBrains.Annotations;

    /// <summary>
    /// Change notices and bindings for a view model, view or screen. Every link, binding, event
    /// subscription, timer and continuation made here ends when the helper is disposed.
    /// </summary>
    [CancelAsync]
    public sealed class UIHelper : INotifyPropertyChanged, IDisposable
    {
        private readonly Subject<string> _propertyChanged = new Subject<string>();
        private readonly object _sender;
        private PropertyChangedEventHandler _propertyChangedHandler;

        /// <summary>
        /// The sender is the object whose properties change; it is passed to the
        /// PropertyChanged event handlers.
        /// </summary>
        public UIHelper(object sender)
        {
            _sender = sender;
        }

        public Disposable Disposable { get; } = new Disposable();

        public IObservable<string> PropertyChanged => _propertyChanged;

        event PropertyChangedEventHandler INotifyPropertyChanged.PropertyChanged
        {
            add => _propertyChangedHandler += value;
            remove => _propertyChangedHandler -= value;
        }

        public void Dispose()
        {
            Disposable.Dispose();
            _propertyChanged.OnCompleted();
            _propertyChangedHandler = null;
        }

        /// <summary>
        /// A null name means that every property changed.
        /// </summary>
        public void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            if (Disposable.IsDisposed) return;

            _propertyChangedHandler?.Invoke(_sender, new PropertyChangedEventArgs(propertyName));
            _propertyChanged.OnNext(propertyName);
        }

        public void OnPropertiesChanged(params string[] propertyNames)
        {
            foreach (var propertyName in propertyNames)
            {
                OnPropertyChanged(propertyName);
            }
        }

        /// <summary>
        /// Stores the value and raises the change notice, unless the value equals the stored one.
        /// </summary>
        /// <returns>True if the value was changed.</returns>
        public bool Set<TProperty>(ref TProperty member, TProperty value, [CallerMemberName] string propertyName = null)
        {
            if (EqualityComparer<TProperty>.Default.Equals(member, value)) return false;

            member = value;
            OnPropertyChanged(propertyName);
            return true;
        }

        /// <summary>
        /// Raises the target property's change notice whenever the source property changes (or
        /// all of the source's properties do).
        /// </summary>
        public void Link<TSource>([NotNull] TSource source, [NotNull] Func<TSource, string> sourcePropertyNameFunction, [NotNull] string targetPropertyName)
            where TSource : class, IObservablePropertyChanged
        {
            Disposable.Add(source.Subscribe(sourcePropertyNameFunction, () => OnPropertyChanged(targetPropertyName)));
        }

        /// <summary>
        /// Raises the target property's change notice whenever the owner's source property
        /// changes.
        /// </summary>
        public void Link([NotNull] string sourcePropertyName, [NotNull] string targetPropertyName)
        {
            Disposable.Add(_propertyChanged.Where(x => x == null || x == sourcePropertyName)
                                           .Subscribe(_ => OnPropertyChanged(targetPropertyName)));
        }

        /// <summary>
        /// Hands the current value to the action at once, then each changed value, on the
        /// synchronization context of the binding's caller (as SolteLio.Data's Bind does).
        /// </summary>
        public void Bind<TSource, TProperty>(
            [NotNull] TSource source,
            [NotNull] Func<TSource, string> sourcePropertyNameFunction,
            [NotNull] Func<TSource, TProperty> sourcePropertyFunction,
            [NotNull] Action<TProperty> action)
            where TSource : class, IObservablePropertyChanged
        {
            Bind(source.ToObservable(sourcePropertyNameFunction, sourcePropertyFunction, true), action);
        }

        /// <summary>
        /// As the binding above, but a value reaches the action only while the condition holds.
        /// </summary>
        public void Bind<TSource, TProperty>(
            [NotNull] TSource source,
            [NotNull] Func<TSource, string> sourcePropertyNameFunction,
            [NotNull] Func<TSource, TProperty> sourcePropertyFunction,
            [NotNull] Func<bool> condition,
            [NotNull] Action<TProperty> action)
            where TSource : class, IObservablePropertyChanged
        {
            Bind(source.ToObservable(sourcePropertyNameFunction, sourcePropertyFunction, true).Where(_ => condition()), action);
        }

        /// <summary>
        /// The property is named by the expression, which must read one property of the source.
        /// </summary>
        public void Bind<TSource, TProperty>(
            [NotNull] TSource source,
            [NotNull] Expression<Func<TSource, TProperty>> sourcePropertyExpression,
            [NotNull] Action<TProperty> action)
            where TSource : class, IObservablePropertyChanged
        {
            Bind(source.ToObservable(sourcePropertyExpression, true), action);
        }

        private void Bind<TProperty>(IObservable<TProperty> values, Action<TProperty> action)
        {
            Disposable.Add(values.Subscribe(Actions.OnSynchronizationContext(action)));
        }

        /// <summary>
        /// Attaches the handler through a weak subscription that is detached on disposal.
        /// </summary>
        public void Subscribe<T>([NotNull] Action<EventHandler<T>> add, [NotNull] Action<EventHandler<T>> remove, [NotNull] EventHandler<T> handler)
            where T : EventArgs
        {
            Disposable.Add(WeakEvent.Subscribe(add, remove, handler));
        }

        public void Subscribe([NotNull] Action<EventHandler> add, [NotNull] Action<EventHandler> remove, [NotNull] EventHandler handler)
        {
            Disposable.Add(WeakEvent.Subscribe(add, remove, handler));
        }

        /// <summary>
        /// Calls the callback after the due time and then every period (once if the period is
        /// zero) until the helper is disposed.
        /// </summary>
        public void Timer([NotNull] Action callback, TimeSpan due, TimeSpan every)
        {
            Timer(callback, due, every, Timeout.InfiniteTimeSpan, CancellationToken.None);
        }

        public void Timer([NotNull] Action callback, TimeSpan due, TimeSpan every, CancellationToken ct)
        {
            Timer(callback, due, every, Timeout.InfiniteTimeSpan, ct);
        }

        /// <summary>
        /// Stops on the first tick past the expiry time (counted from now, so the due time is
        /// part of it), on cancellation or once the helper is disposed; that tick does not call
        /// the callback.
        /// </summary>
        public void Timer([NotNull] Action callback, TimeSpan due, TimeSpan every, TimeSpan expire, CancellationToken ct)
        {
            TimerEx timer = null;
            var now = TimePoint.Now;

            timer = new TimerEx(() =>
            {
                if ((expire != Timeout.InfiniteTimeSpan && TimePoint.Now - now > expire) || ct.IsCancellationRequested || Disposable.IsDisposed)
                {
                    timer.Dispose();
                }
                else
                {
                    callback();
                }
            }, due, every).AsStrong();
        }

        /// <summary>
        /// Runs the continuation on the caller's synchronization context once the task ends,
        /// unless the helper has been disposed by then.
        /// </summary>
        public void ContinueOnContextSafe([NotNull] Task task, [NotNull] Action<Task> continuation)
        {
            task.ContinueWith(x =>
            {
                if (!Disposable.IsDisposed) continuation(x);
            }, CurrentScheduler());
        }

        public void ContinueOnContextSafe<T>([NotNull] Task<T> task, [NotNull] Action<Task<T>> continuation)
        {
            task.ContinueWith(x =>
            {
                if (!Disposable.IsDisposed) continuation(x);
            }, CurrentScheduler());
        }

        private static TaskScheduler CurrentScheduler()
        {
            return SynchronizationContext.Current != null ? TaskScheduler.FromCurrentSynchronizationContext() : TaskScheduler.Current;
        }
    }
}
