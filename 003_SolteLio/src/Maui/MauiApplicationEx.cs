/*
 * Base Android MAUI application that owns a Disposable and a UIHelper. On disposal, subclasses
 * release their resources in OnDisposing inside the Disposable's scope. The class also exposes
 * liveness, a Huawei device check and property-change notifications taken from the helper.
 */
using Android.OS;
using Android.Runtime;
using SolteLio.Data;
using SolteLio.Reactive.ComponentModel;
using SolteLio.UI;
using Microsoft.Maui;

namespace SolteLio.Maui;

public abstract class MauiApplicationEx : MauiApplication, IObservablePropertyChanged, IBindingObject
{
    private static readonly string HuaweiName = "huawei";

    protected Disposable Disposable { get; } = new();

    protected MauiApplicationEx(IntPtr handle, JniHandleOwnership transfer)
        : base(handle, transfer)
    {
        Helper = new UIHelper(this);
    }

    protected override void Dispose(bool disposing)
    {
        // OnDisposing runs before Disposable is disposed, so IsAlive is still true while it runs.
        if (disposing)
            using (Disposable)
                OnDisposing();
        base.Dispose(disposing);
    }

    protected virtual void OnDisposing()
    {
    }

    protected UIHelper Helper { get; }

    public bool IsAlive => !Disposable.IsDisposed;

    /// <summary>
    /// Case-insensitive substring match on manufacturer or brand; a null value counts as no match.
    /// </summary>
    protected bool IsHuawei => Build.Manufacturer?.Contains(HuaweiName, StringComparison.OrdinalIgnoreCase) == true
        || Build.Brand?.Contains(HuaweiName, StringComparison.OrdinalIgnoreCase) == true;

    public IObservable<string?> PropertyChanged => Helper.PropertyChanged;
}
