/*
 * Base view model that hands property-change notification, property linking and the Set helper to
 * a UIHelper built for it, and routes navigation through an event broker. Navigate raises an
 * argument object to the handlers. Whatever the broker's Handle returns for each OnNavigate
 * handler is added to the view model's Disposable. Disposing releases the broker, then the
 * UIHelper, then the base object; after that, OnPropertyChanged logs an error and does nothing.
 */
namespace SolteLio.UI
{
    using System;
    using System.Runtime.CompilerServices;
    using System.ComponentModel;
    using Annotations;
    using Data;
    using Diagnostics;
    using Prism.Navigation;
    using SolteLio.Reactive.ComponentModel;

    public abstract class ViewModel : DisposableObject, IViewModel, IUINavigation
    {
        private readonly EventBroker _navigation = new EventBroker();

        protected ViewModel()
        {
            UIHelper = new UIHelper(this);
        }

        protected override void OnDisposing()
        {
            using (UIHelper)
            using (_navigation)
            {
            }

            base.OnDisposing();
        }

        public void Destroy()
        {
            Dispose();
        }

        protected UIHelper UIHelper { get; }

        protected Disposable BindingDisposable => UIHelper.Disposable;

        protected void Link<TSource>([NotNull] TSource source, [NotNull] Func<TSource, string> sourcePropertyNameFunction, [NotNull] string targetPropertyName)
            where TSource : class, IObservablePropertyChanged =>
            UIHelper.Link(source, sourcePropertyNameFunction, targetPropertyName);

        protected bool Set<TProperty>(ref TProperty member, TProperty value, [CallerMemberName] string propertyName = null) =>
            UIHelper.Set(ref member, value, propertyName);

        protected void Link([NotNull] string sourcePropertyName, [NotNull] string targetPropertyName) =>
            UIHelper.Link(sourcePropertyName, targetPropertyName);

        public IObservable<string> PropertyChanged => UIHelper.PropertyChanged;
        public bool IsAlive => !Disposable.IsDisposed;

        [NotifyPropertyChangedInvocator]
        protected virtual void OnPropertyChanged([CallerMemberName] string? propertyName = null)
        {
            // A change raised after disposal is logged and dropped here instead of reaching the
            // disposed UIHelper.
            if (!IsAlive)
            {
                Tracer.For(this).Error($"Attempt to change property {propertyName} on {GetType().Name} after it was disposed. Ignoring.");
                return;
            }

            UIHelper.OnPropertyChanged(propertyName);
        }

        /// <summary>
        /// Implemented explicitly because the public PropertyChanged name is already taken by the
        /// IObservable&lt;string&gt; stream. Classic event subscribers attach directly to
        /// UIHelper's event.
        /// </summary>
        event PropertyChangedEventHandler? INotifyPropertyChanged.PropertyChanged
        {
            add => ((INotifyPropertyChanged)UIHelper).PropertyChanged += value;
            remove => ((INotifyPropertyChanged)UIHelper).PropertyChanged -= value;
        }

        /// <summary>
        /// Empty hooks that subclasses override to store and reload their state.
        /// </summary>
        public virtual void Restore([NotNull] IViewModelState state)
        {
        }

        public virtual void Save([NotNull] IViewModelState state)
        {
        }

        public void Navigate<T>(T args) => _navigation.Raise(args);

        public void OnNavigate<T>([NotNull] Func<T, bool> handler) =>
            Disposable.Add(_navigation.Handle(handler));

        public void OnNavigate<T>(Action<T> handler) =>
            Disposable.Add(_navigation.Handle(handler));

        public void OnNavigate<T>(Action handler) =>
            Disposable.Add(_navigation.Handle<T>(handler));
    }
}
