using Android.Runtime;
using SolteLio.AppCompat.App;
using SolteLio.Data;
using SolteLio.Reactive.ComponentModel;
using SolteLio.UI;
using System;

namespace SolteLio.Fragment.App
{
    /// <summary>
    /// Base for the app's fragments: a child container scope from the hosting activity between
    /// OnCreate and OnDestroy, and a UIHelper for bindings between OnStart and OnStop.
    /// </summary>
    public abstract class FragmentEx : AndroidX.Fragment.App.Fragment, IBindingObject, IObservablePropertyChanged
    {
        private IUIContainerScope _containerScope;
        private bool _isAlive;

        protected FragmentEx(IntPtr d, JniHandleOwnership e) : base(d, e)
        {
        }

        protected FragmentEx()
        {
        }

        protected UIHelper UIHelper
        {
            get;
            private set;
        }

        protected Disposable BindingDisposable => UIHelper.Disposable;

        public IObservable<string> PropertyChanged => UIHelper.PropertyChanged;

        protected T Resolve<T>() => _containerScope.Resolve<T>();

        public override void OnCreate(Android.OS.Bundle d)
        {
            base.OnCreate(d);
            // The hosting activity adds its fragment-only registrations; a fragment outside one
            // gets a plain child of the current scope.
            _containerScope = Activity is ActivityEx activity
                ? activity.CreateFragmentContainer(this)
                : UIContainerScope.Current.CreateChild(container => { });
            _isAlive = true;
        }

        public override void OnDestroy()
        {
            using (_containerScope)
            {
                _isAlive = false;
                base.OnDestroy();
            }
        }

        protected virtual void OnBind()
        {
        }

        public override void OnStart()
        {
            base.OnStart();
            // A fresh UIHelper on every start: bindings made in OnBind last until OnStop.
            UIHelper = new UIHelper(this);
            OnBind();
        }

        protected virtual void OnUnbind()
        {
        }

        public override void OnStop()
        {
            OnUnbind();

            using (UIHelper)
            {
                UIHelper = null;
            }

            base.OnStop();
        }

        public bool IsAlive => _isAlive && Activity != null && !Activity.IsFinishing;
    }
}
