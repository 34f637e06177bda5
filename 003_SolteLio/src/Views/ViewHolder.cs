/*
 * A view holder base that binds a view model to views through a UIHelper. Attach unbinds the
 * previous model, swaps in a fresh UIHelper, then calls OnBind; disposal runs OnUnbind and
 * OnDisposing before releasing resources.
 */
using System;
using Android.Content;
using Android.Runtime;
using Android.Views;
using SolteLio.Data;
using SolteLio.Reactive.ComponentModel;
using SolteLio.UI;

namespace SolteLio.Views
{
    public abstract class ViewHolder<TViewModel> : Java.Lang.Object, IObservablePropertyChanged
    {
        private readonly IBindingObject _bindingObject;
        private readonly Context _context;
        private readonly Disposable _disposable = new Disposable();
        protected ViewHolder(Context context, IBindingObject bindingObject)
        {
            _context = context;
            _bindingObject = bindingObject;

            UIHelper = new UIHelper(bindingObject);
        }

        protected override void Dispose(bool disposing)
        {
            // Teardown runs only on explicit disposal and when Guard lets it through; after both
            // hooks, UIHelper is disposed first and then _disposable.
            if (disposing && _disposable.Guard())
            {
                using (_disposable)
                using (UIHelper)
                {
                    OnUnbind();
                    OnDisposing();
                }
            }

            base.Dispose(disposing);
        }

        protected virtual void OnDisposing()
        {
        }

        protected UIHelper UIHelper { get; private set; }
        /// <summary>
        /// Reads the current UIHelper's Disposable, so after Attach it points at the new helper's.
        /// </summary>
        protected Disposable BindingDisposable => UIHelper.Disposable;

        /// <inheritdoc />
        public IObservable<string> PropertyChanged => UIHelper.PropertyChanged;

        public abstract View CreateView(LayoutInflater layoutInflater);

        public void Attach(TViewModel viewModel)
        {
            OnUnbind();

            // Capture is given the old helper before the property is reassigned inside the block.
            using (Disposable.Capture(UIHelper))
            {
                UIHelper = new UIHelper(_bindingObject);
            }

            OnBind(viewModel);
        }

        protected string GetString(int resourceId)
        {
            return _context.GetString(resourceId);
        }

        protected virtual void OnBind(TViewModel viewModel)
        {
        }

        protected virtual void OnUnbind()
        {
        }
    }
}
