/*
 * Android application base that owns a Disposable and a UIHelper, creating the helper in either
 * constructor so PropertyChanged works from the start. Disposing with disposing set to true runs
 * OnDisposing inside a using on Disposable, so the Disposable is disposed after the hook even if
 * the hook throws. IsAlive turns false from then on.
 */
#nullable enable

using System;
using System.Reactive.Linq;

using Android.OS;
using Android.Runtime;

using SolteLio.Data;
using SolteLio.UI;
using SolteLio.Reactive.ComponentModel;

namespace SolteLio.App
{
    public abstract class ApplicationEx : Android.App.Application, IObservablePropertyChanged, IBindingObject
    {
        private static readonly string HuaweiName = "huawei";

        protected Disposable Disposable { get; } = new();

        protected ApplicationEx()
        {
            Helper = new UIHelper(this);
        }

        protected ApplicationEx(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer)
        {
            Helper = new UIHelper(this);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                using (this.Disposable)
                {
                    this.OnDisposing();
                }
            }

            base.Dispose(disposing);
        }

        protected virtual void OnDisposing()
        {
            // To be overridden by the descendant.
        }

        protected UIHelper Helper { get; }

        public bool IsAlive => !this.Disposable.IsDisposed;
        /// <summary>
        /// Case-insensitive substring match on Manufacturer or Brand; a null value fails its test
        /// through == true, so a Brand of "HUAWEI" alone is enough.
        /// </summary>
        protected bool IsHuawei => Build.Manufacturer?.Contains(HuaweiName, StringComparison.OrdinalIgnoreCase) == true ||
                                   Build.Brand?.Contains(HuaweiName, StringComparison.OrdinalIgnoreCase) == true;

        #region IObservablePropertyChanged

        public IObservable<string> PropertyChanged => Helper!.PropertyChanged;

        #endregion IObservablePropertyChanged
    }
}
