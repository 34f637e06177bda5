namespace SolteLio.UI
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Reactive;
    using System.Reactive.Linq;
    using System.Runtime.CompilerServices;
    using System.Threading;
    using SolteLio.Diagnostics;
    using SolteLio.Reactive;
    using SolteLio.Reactive.ComponentModel;
    using SolteLio.Threading;
    using SolteLio.Threading.Tasks;
    using JetBrains.Annotations;
    using Prism.Mvvm;

    /// <summary>
    /// The preferred base class for all services.
    /// </summary>
    [CancelAsync]
    public abstract class Service : FaultableObservablePropertyObject, IService
    {
        /// <summary>
        /// A lock object used for synchronization.
        /// </summary>
        protected object SyncRoot { get; } = new object();

        /// <summary>
        /// Gets a preferred dispatcher for updating and native bindings.
        /// </summary>
        protected IDispatcher Dispatcher => Dispatchers.Main;

        /// <summary>
        /// Adds an action the invocation list that is conditionally invoked
        /// for each property change notification that matches the one
        /// specified by <paramref name="sourcePropertyNameFunction"/>.
        /// </summary>
        /// <typeparam name="TSource">The type of the source.</typeparam>
        /// <typeparam name="TProperty">The type of the property value.</typeparam>
        /// <param name="source">The source object.</param>
        /// <param name="sourcePropertyNameFunction">The property
        /// name extraction function.</param>
        /// <param name="sourcePropertyFunction">The property value
        /// extraction function.</param>
        /// <param name="action">The action.</param>
        protected void Bind<TSource, TProperty>(
            [NotNull]
            TSource source,
            [NotNull]
            Func<TSource, string> sourcePropertyNameFunction,
            [NotNull]
            Func<TSource, TProperty> sourcePropertyFunction,
            [NotNull]
            Action<TProperty> action)
            where TSource : class, IObservablePropertyChanged
        {
            // The first value is always forwarded, even when it equals default(TProperty), so the
            // action sees the initial state that initialize: true produces.
            var firstValue = true;
            var previousValue = default(TProperty);

            // The subscription is owned by this service's Disposable and ends when the service is
            // disposed.
            this.Disposable.Add(
                source.ToObservable<TSource, TProperty>(
                    sourcePropertyNameFunction,
                    sourcePropertyFunction,
                    observeCurrent: true).Subscribe(
                    value =>
                    {
                        var invoke = false;

                        // Comparison and update of previousValue happen under SyncRoot so two
                        // concurrent notifications cannot both see the same previous value; the
                        // action itself runs outside the lock so it may call back into this
                        // service without holding SyncRoot.
                        lock (this.SyncRoot.CheckLock())
                        {
                            // Only a change from the last seen value invokes the action. For
                            // example, the values 1, 1, 2, 2, 1 invoke it three times: for 1, 2,
                            // then 1.
                            if (firstValue || !EqualityComparer<TProperty>.Default.Equals(previousValue, value))
                            {
                                firstValue = false;
                                invoke = true;
                            }

                            // Recorded even when unchanged, so the comparison is always against
                            // the most recent notification.
                            previousValue = value;
                        }

                        if (invoke)
                        {
                            action(value);
                        }
                    }));
        }

        /// <inheritdoc />
        protected new TProperty Get<TProperty>(ref TProperty member)
        {
            // Reads go through SyncRoot so they pair with the locked writes in Set.
            return base.Get(this.SyncRoot, ref member);
        }

        /// <summary>
        /// Invokes the <see cref="OnPropertyChanged(string)"/> method based
        /// on the specified observable sequence and target property name.
        /// </summary>
        /// <param name="source">The source observable sequence.</param>
        /// <param name="targetPropertyName">The target property name.</param>
        [PublicAPI]
        protected void Link<TSource>([NotNull] IObservable<TSource> source, [NotNull] string targetPropertyName)
        {
            // Every element of the source raises the notification, whatever its value, including
            // repeats.
            this.Disposable.Add(source.Subscribe(_ => this.OnPropertyChanged(targetPropertyName)));
        }

        /// <summary>
        /// Raises the target property's change notice whenever this service's source property
        /// changes.
        /// </summary>
        /// <param name="sourcePropertyName">The source property name.</param>
        /// <param name="targetPropertyName">The target property name.</param>
        protected void Link([NotNull] string sourcePropertyName, [NotNull] string targetPropertyName)
        {
            this.Subscribe(this, _ => sourcePropertyName, () => this.OnPropertyChanged(targetPropertyName));
        }

        /// <summary>
        /// Raises the target property's change notice whenever the source's property changes.
        /// </summary>
        /// <param name="source">The source object.</param>
        /// <param name="sourcePropertyNameFunction">The property name extraction function.</param>
        /// <param name="targetPropertyName">The target property name.</param>
        protected void Link<TSource>(
            [NotNull]
            TSource source,
            [NotNull]
            Func<TSource, string> sourcePropertyNameFunction,
            [NotNull]
            string targetPropertyName)
            where TSource : class, IObservablePropertyChanged
        {
            this.Subscribe(source, sourcePropertyNameFunction, () => this.OnPropertyChanged(targetPropertyName));
        }

        /// <summary>
        /// Raises the IPropertyChanged event if needed.
        /// </summary>
        /// <param name="member">The member the represents the property value.</param>
        /// <param name="value">The new value.</param>
        /// <param name="propertyName">The property name.</param>
        /// <returns>True if the value was changed, false if the existing value matched the
        /// desired value.</returns>
        protected new bool Set<TProperty>(ref TProperty member, TProperty value, [CallerMemberName] string propertyName = null)
        {
            // Uses SyncRoot as the lock so all property writes on this service share one lock.
            return this.Set(this.SyncRoot, ref member, value, propertyName);
        }

        /// <summary>
        /// Raises the IPropertyChanged event if the new collection is different using sequence equality.
        /// </summary>
        /// <param name="member">The member the represents the property value.</param>
        /// <param name="value">The new value.</param>
        /// <param name="propertyName">The property name.</param>
        /// <returns>True if the value was changed, false if the existing value matched the
        /// desired value.</returns>
        protected new bool Set<TProperty>(
            ref IEnumerable<TProperty> member,
            IEnumerable<TProperty> value,
            [CallerMemberName] string propertyName = null)
        {
            var changed = false;

            lock (this.SyncRoot.CheckLock())
            {
                // Same reference means no change, which also covers both being null without
                // enumerating anything.
                if (!ReferenceEquals(member, value))
                {
                    // A null on exactly one side counts as a change; otherwise the two sequences
                    // are compared item by item, so a new but equal sequence keeps the old
                    // reference and raises nothing.
                    if (member == null || value == null || !member.SequenceEqual(value))
                    {
                        // The sequence is stored as given, not copied, so later mutation of the
                        // source is not detected.
                        member = value;
                        changed = true;
                    }
                }
            }

            if (changed)
            {
                // Raised after the lock is released so handlers can read properties without
                // contending on SyncRoot.
                this.OnPropertyChanged(propertyName);

                return true;
            }

            return false;
        }

        /// <summary>
        /// Subscribes to the specified observable sequence and invokes the specified delegate
        /// whenever a value that matches the condition is produced.
        /// </summary>
        /// <param name="source">The source observable sequence.</param>
        /// <param name="sourcePropertyNameFunction">The property extraction function.</param>
        /// <param name="action">The delegate that encapsulates the action to invoke.</param>
        protected void Subscribe<TSource>(
            [NotNull]
            TSource source,
            [NotNull]
            Func<TSource, string> sourcePropertyNameFunction,
            [NotNull]
            Action action)
            where TSource : class, IObservablePropertyChanged
        {
            // The name is resolved once at subscription time, not per notification.
            var sourcePropertyName = sourcePropertyNameFunction(source);

            // A null property name passes the filter as well, so a notification meaning that all
            // properties changed also runs the action.
            this.Disposable.Add(
                source.PropertyChanged
                    .Where(x => x == null || x == sourcePropertyName)
                    .Subscribe(_ => action()));
        }

        /// <summary>
        /// Subscribes to the specified observable sequence and invokes the specified delegate
        /// whenever a value that matched the condition is produced.
        /// </summary>
        /// <param name="source">The source observable sequence.</param>
        /// <param name="subscriberFunction">The event subscriber function.</param>
        /// <param name="action">The delegate that encapsulates the action to invoke.</param>
        /// <typeparam name="TSource">The type of the elements produced by the observable
        /// sequence.</typeparam>
        /// <typeparam name="TTarget">The input type of the subscriber delegate, in this
        /// instance <see cref="EventArgs"/>.</typeparam>
        [PublicAPI]
        protected void Subscribe<TSource, TTarget>(
            [NotNull]
            IObservable<TSource> source,
            [NotNull]
            Func<IObservable<TSource>, IObservable<TTarget>> subscriberFunction,
            [NotNull]
            Action<TTarget> action)
        {
            this.Disposable.Add(subscriberFunction(source).Subscribe(action));
        }

        /// <summary>
        /// Subscribes to the specified observable sequence and invokes the specified delegate
        /// whenever a value that matched the condition is produced.
        /// </summary>
        /// <param name="source">The source observable sequence.</param>
        /// <param name="subscriberFunction">The event subscriber function.</param>
        /// <param name="action">The delegate that encapsulates the action to invoke.</param>
        /// <typeparam name="TSource">The type of the elements produced by the observable
        /// sequence.</typeparam>
        /// <typeparam name="TTarget">The input type of the subscriber delegate, in this
        /// instance <see cref="EventArgs"/>.</typeparam>
        [PublicAPI]
        protected void Subscribe<TSource, TTarget>(
            [NotNull]
            IObservable<TSource> source,
            [NotNull]
            Func<IObservable<TSource>, IObservable<TTarget>> subscriberFunction,
            [NotNull]
            Action action)
        {
            this.Disposable.Add(subscriberFunction(source).Subscribe(_ => action()));
        }

        /// <summary>
        /// Subscribes to the specified observable sequence and invokes the specified delegate
        /// whenever a value that matched the condition is produced.
        /// </summary>
        /// <param name="source">The source observable sequence.</param>
        /// <param name="action">The delegate that encapsulates the action to invoke.</param>
        /// <typeparam name="TSource">The input type of the subscriber delegate, in this
        /// instance <see cref="EventArgs"/>.</typeparam>
        [PublicAPI]
        protected void Subscribe<TSource>(
            [NotNull]
            IObservable<TSource> source,
            [NotNull]
            Action<TSource> action)
        {
            this.Disposable.Add(source.Subscribe(action));
        }

        /// <summary>
        /// Subscribes to the specified observable sequence and invokes the specified delegate
        /// whenever a value that matched the condition is produced.
        /// </summary>
        /// <param name="source">The source observable sequence.</param>
        /// <param name="action">The delegate that encapsulates the action to invoke.</param>
        [PublicAPI]
        protected void Subscribe<TSource>(
            [NotNull]
            IObservable<TSource> source,
            [NotNull]
            Action action)
        {
            this.Disposable.Add(source.Subscribe(_ => action()));
        }

        /// <summary>
        /// Subscribes to the specified event and delegates to the specified
        /// handler on the ui thread when the event is raised.
        /// </summary>
        /// <param name="add">The delegate that encapsulates the event subscription.</param>
        /// <param name="remove">The delegate that encapsulates the event unsubscription.</param>
        /// <param name="handler">The delegate that encapsulates the event handler to invoke.</param>
        /// <typeparam name="T">The event argument type.</typeparam>
        [PublicAPI]
        protected void Subscribe<T>(
            [NotNull]
            Action<EventHandler<T>> add,
            [NotNull]
            Action<EventHandler<T>> remove,
            [NotNull]
            EventHandler<T> handler)
            where T : EventArgs
        {
            // The handler is attached through a weak event subscription, and detaching it is tied
            // to this service's disposal.
            this.Disposable.Add(WeakEvent.Subscribe(add, remove, handler));
        }

        /// <summary>
        /// Subscribes to the specified event and delegates to the specified
        /// handler on the ui thread when the event is raised.
        /// </summary>
        /// <param name="add">The delegate that encapsulates the event subscription.</param>
        /// <param name="remove">The delegate that encapsulates the event unsubscription.</param>
        /// <param name="handler">The delegate that encapsulates the event handler to invoke.</param>
        [PublicAPI]
        protected void Subscribe(
            [NotNull]
            Action<EventHandler> add,
            [NotNull]
            Action<EventHandler> remove,
            [NotNull]
            EventHandler handler)
        {
            this.Disposable.Add(WeakEvent.Subscribe(add, remove, handler));
        }

        /// <summary>
        /// Subscribes to the specified signal sequence and invokes the specified delegate
        /// whenever a value is produced.
        /// </summary>
        /// <param name="source">The source observable sequence.</param>
        /// <param name="action">The delegate that encapsulates the action to invoke.</param>
        protected void Subscribe(
            [NotNull]
            IObservable<Unit> source,
            [NotNull]
            Action action)
        {
            this.Disposable.Add(source.Subscribe(action));
        }

        /// <summary>
        /// Creates a timer that executes on the thread pool and starts after the specified delay and repeats
        /// at the specified periodic interval.
        /// </summary>
        /// <param name="action">The delegate that encapsulates the action to invoke.</param>
        /// <param name="delay">The delay before the action is invoked.</param>
        /// <param name="period">The interval between each invokation.</param>
        protected void Timer(
            [NotNull]
            Action action,
            TimeSpan delay,
            TimeSpan period)
        {
            // Declared before assignment so the callback can refer to the timer and dispose it.
            TimerEx timer = null;

            // The timer is not added to Disposable; it stops itself on the first tick after the
            // service is disposed, so one more tick may fire before it stops. AsStrong keeps it
            // alive without a stored reference.
            timer = new TimerEx(() =>
            {
                if (this.Disposable.IsDisposed)
                {
                    timer.Dispose();
                }
                else
                {
                    action();
                }
            }, delay, period).AsStrong();
        }

        /// <summary>
        /// Creates a timer that executes on the thread pool and starts after the specified delay and repeats
        /// at the specified periodic interval for the specified time before expiring.
        /// </summary>
        /// <param name="action">The delegate that encapsulates the action to invoke.</param>
        /// <param name="delay">The delay before the action is invoked.</param>
        /// <param name="period">The interval between each invokation.</param>
        /// <param name="expire">The expiration timeout.</param>
        /// <param name="cancellationToken">The cancellation token.</param>
        protected void Timer(
            [NotNull]
            Action action,
            TimeSpan delay,
            TimeSpan period,
            TimeSpan expire,
            CancellationToken cancellationToken)
        {
            TimerEx timer = null;
            // The start time is taken when the timer is created, so the delay counts toward the
            // expiry. For example, a 2s delay with a 5s expiry leaves about 3s of ticks.
            var now = TimePoint.Now;

            timer = new TimerEx(() =>
            {
                // Checked before each tick; the timer is disposed on the first tick past expiry,
                // cancellation or service disposal, and the action is not run on that tick.
                if (TimePoint.Now - now > expire || cancellationToken.IsCancellationRequested || this.Disposable.IsDisposed)
                {
                    timer.Dispose();
                }
                else
                {
                    action();
                }
            }, delay, period).AsStrong();
        }

        /// <summary>
        /// Creates a timer that executes on the thread pool and starts after the specified delay and repeats
        /// at the specified periodic interval until cancellation is requested.
        /// </summary>
        /// <param name="action">The delegate that encapsulates the action to invoke.</param>
        /// <param name="delay">The delay before the action is invoked.</param>
        /// <param name="period">The interval between each invokation.</param>
        /// <param name="cancellationToken">The cancellation token.</param>
        protected void Timer(
            [NotNull]
            Action action,
            TimeSpan delay,
            TimeSpan period,
            CancellationToken cancellationToken)
        {
            TimerEx timer = null;

            timer = new TimerEx(() =>
            {
                // Cancellation is only noticed on the next tick, so the timer stops at most one
                // period after the token is cancelled.
                if (cancellationToken.IsCancellationRequested || this.Disposable.IsDisposed)
                {
                    timer.Dispose();
                }
                else
                {
                    action();
                }
            }, delay, period).AsStrong();
        }

        /// <summary>
        /// Creates a timer that executes on the thread pool and starts after the specified delay and repeats
        /// at the specified periodic interval for the specified time before expiring.
        /// </summary>
        /// <param name="action">The delegate that encapsulates the action to invoke.</param>
        /// <param name="delay">The delay before the action is invoked.</param>
        /// <param name="period">The interval between each invokation.</param>
        /// <param name="expire">The expiration timeout.</param>
        protected void Timer(
            [NotNull]
            Action action,
            TimeSpan delay,
            TimeSpan period,
            TimeSpan expire)
        {
            TimerEx timer = null;
            // Elapsed time is measured from creation, so the delay is included in the expiry
            // window.
            var now = TimePoint.Now;

            timer = new TimerEx(() =>
            {
                // Once expired or disposed, the timer disposes itself instead of running the
                // action.
                if (TimePoint.Now - now > expire || this.Disposable.IsDisposed)
                {
                    timer.Dispose();
                }
                else
                {
                    action();
                }
            }, delay, period).AsStrong();
        }

        /// <summary>
        /// Subscribes the specified function as an event broker handler.
        /// </summary>
        /// <param name="broker">The event broker.</param>
        /// <param name="function">The event broker handler function.</param>
        public void Handle<TEvent>(
            [NotNull]
            IEventBroker broker,
            [NotNull]
            Func<TEvent, bool> function)
        {
            // The handler registration is owned by this service and removed when the service is
            // disposed.
            this.Disposable.Add(broker.Handle(function));
        }

        /// <summary>
        /// Listens for the specified event on the specified <paramref name="broker"/> object
        /// and invokes the specified <paramref name="action"/>.
        /// </summary>
        /// <param name="broker">The event broker object.</param>
        /// <param name="action">The action to invoke.</param>
        /// <typeparam name="TEvent">The event type to listen for.</typeparam>
        public void Listen<TEvent>(
            [NotNull]
            IEventBroker broker,
            [NotNull]
            Action<TEvent> action)
        {
            // The listener lives as long as this service's Disposable.
            this.Disposable.Add(broker.Listen(action));
        }

        /// <summary>
        /// Listens for the specified event on the specified <paramref name="broker"/> object
        /// and invokes the specified <paramref name="action"/>.
        /// </summary>
        /// <param name="broker">The event broker object.</param>
        /// <param name="action">The action to invoke.</param>
        /// <typeparam name="TEvent">The event type to listen for.</typeparam>
        [PublicAPI]
        public void Listen<TEvent>(
            [NotNull]
            IEventBroker broker,
            [NotNull]
            Action action)
        {
            // The event payload is ignored; only the TEvent type selects which messages run the
            // action.
            this.Disposable.Add(broker.Listen<TEvent>(action));
        }
    }
}
