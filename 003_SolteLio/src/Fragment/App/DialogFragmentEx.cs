/*
 * Ties a dialog fragment's lifecycle to a UI container scope and a UIHelper. OnCreateView opens a
 * child scope that OnDestroyView disposes. OnStart builds a fresh UIHelper and calls OnBind, and
 * OnStop calls OnUnbind before disposing that helper. IsAlive combines the lifecycle flag with
 * whether the activity is finishing.
 */
using Android.Runtime;
using SolteLio.Data;
using SolteLio.Reactive.ComponentModel;
using SolteLio.UI;
using System;

namespace SolteLio.Fragment.App
{
    public abstract class DialogFragmentEx : AndroidX.Fragment.App.DialogFragment, IBindingObject, IObservablePropertyChanged
    {
        private IUIContainerScope _containerScope;
        private bool _isAlive;

        protected DialogFragmentEx(IntPtr d, JniHandleOwnership e) : base(d, e)
        {
        }

        protected DialogFragmentEx()
        {
        }

        protected UIHelper UIHelper
        {
            get;
            private set;
        }

        /// <summary>
        /// This and PropertyChanged read through UIHelper, so they can only be used between OnStart
        /// and OnStop. Outside that window UIHelper is null.
        /// </summary>
        protected Disposable BindingDisposable => UIHelper.Disposable;

        public IObservable<string> PropertyChanged => UIHelper.PropertyChanged;

        public override Android.Views.View OnCreateView(Android.Views.LayoutInflater d, Android.Views.ViewGroup e, Android.OS.Bundle r)
        {
            _containerScope = UIContainerScope.CreateChild();
            _isAlive = true;

            return base.OnCreateView(d, e, r);
        }

        public override void OnDestroyView()
        {
            // The using block disposes the child scope even if base.OnDestroyView throws, and only
            // after the alive flag is cleared.
            using (_containerScope)
            {
                _isAlive = false;
                base.OnDestroyView();
            }
        }

        protected virtual void OnBind()
        {
        }

        public override void OnStart()
        {
            base.OnStart();
            _isAlive = true;
            // A new helper is created on every start, so OnBind rebuilds bindings after each stop
            // and start cycle.
            UIHelper = new UIHelper(this);
            OnBind();
        }

        protected virtual void OnUnbind()
        {
        }

        public override void OnStop()
        {
            // OnUnbind runs first so that overrides can still reach UIHelper.
            OnUnbind();
            _isAlive = false;

            // The using keeps the original helper reference, so it is disposed even though the
            // property is nulled inside the block.
            using (UIHelper)
            {
                UIHelper = null;
            }

            base.OnStop();
        }

        public bool IsAlive
        {
            get
            {
                if (!_isAlive)
                {
                    return false;
                }

                if (Activity.IsFinishing)
                {
                    return false;
                }

                return true;
            }
        }
    }
}
