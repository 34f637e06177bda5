/*
 * Android activity base that ties two lifetimes to the activity's own. A child container scope
 * lives from OnCreate to OnDestroy and backs Resolve. A UIHelper lives from OnStart to OnStop and
 * backs PropertyChanged and BindingDisposable. OnBind runs right after the helper is created and
 * OnUnbind right before it is disposed, so descendants bind and unbind against a live helper.
 * IsAlive is true only between OnCreate and OnDestroy, and only while the activity is not
 * finishing.
 */
#nullable enable

using System;
using System.Reactive.Linq;

using Android.Content.PM;
using Android.OS;
using Android.Runtime;

using SolteLio.Data;
using SolteLio.UI;
using SolteLio.Globalization;
using SolteLio.Reactive.ComponentModel;

using Resource = Android.Resource;

namespace SolteLio.App
{
    public abstract class ActivityEx : Android.App.Activity, IBindingObject, IObservablePropertyChanged
    {
        #region Fields

        private IUIContainerScope? _containerScope;
        private bool _isAlive;

        #endregion Fields

        #region Constructora

        protected ActivityEx(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer)
        {
        }

        protected ActivityEx()
        {
        }
        #endregion Constructora

        protected UIHelper? UIHelper
        {
            get;
            private set;
        }

        #region IObservablePropertyChanged

        /// <summary>
        /// Outside OnStart..OnStop UIHelper is null, and the null-forgiving operator does no check,
        /// so reading this throws NullReferenceException.
        /// </summary>
        public IObservable<string> PropertyChanged => UIHelper!.PropertyChanged;

        #endregion IObservablePropertyChanged

        protected Disposable BindingDisposable => UIHelper!.Disposable;

        /// <inheritdoc/>
        public bool IsAlive => _isAlive && !IsFinishing;

        #region IUIContainerModuleResolver

        protected T Resolve<T>() => _containerScope!.Resolve<T>();

        #endregion IUIContainerModuleResolver

        #region Lifetime.

        protected override void OnCreate(Bundle? savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            _containerScope = UIContainerScope.CreateChild();
            _isAlive = true;
        }

        protected override void OnDestroy()
        {
            using (_containerScope)
            {
                // Cleared inside the using block, so IsAlive already reads false while the scope
                // is being disposed; a null scope is simply skipped by using.
                _isAlive = false;
            }

            base.OnDestroy();
        }

        protected virtual void OnBind()
        {
            // It's the responsibility of the descendant to implement
        }

        protected override void OnStart()
        {
            base.OnStart();

            UIHelper = new(this);

            OnBind();
        }


        protected virtual void OnUnbind()
        {
            // It's the responsibility of the descendant to implement
        }

        protected override void OnStop()
        {
            this.OnUnbind();

            using (UIHelper)
            {
                UIHelper = null;
            }

            base.OnStop();
        }

        #endregion Lifetime.
    }
}
