/*
 * Gives a fragment a typed view model, resolved in OnCreate through Resolve after base setup.
 * ViewModel stays null until OnCreate has run.
 */
using Android.Runtime;
using SolteLio.UI;
using System;

namespace SolteLio.Fragment.App
{
    public abstract class Fragment<TViewModel> : FragmentEx
            where TViewModel : class, IViewModel
    {
        protected Fragment(IntPtr d, JniHandleOwnership e) : base(d, e)
        {
        }

        protected Fragment()
        {
        }

        protected TViewModel ViewModel
        {
            get;
            private set;
        }

        public override void OnCreate(Android.OS.Bundle d)
        {
            base.OnCreate(d);
            ViewModel = this.Resolve<TViewModel>();
        }
    }
}
