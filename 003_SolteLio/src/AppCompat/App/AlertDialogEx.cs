namespace SolteLio.AppCompat.App;

using System;
using Android.Content;
using AndroidX.AppCompat.App;
using SolteLio.UI;

/// <summary>
/// Represents a custom <see cref="AlertDialog"/>.
/// </summary>
/// <seealso cref="AlertDialog" />
public abstract class AlertDialogEx : AlertDialog
{
    /// <summary>
    /// Gets the disposable.
    /// </summary>
    /// <value>
    /// The disposable.
    /// </value>
    protected Disposable Disposable { get; } = new();

    #region Constructors

    /// <summary>
    /// Initializes a new instance of the <see cref="AlertDialogEx" /> class.
    /// </summary>
    /// <param name="context">
    /// The context.
    /// </param>
    /// <param name="cancelable">
    /// If set to <c>true</c> [cancelable].
    /// </param>
    /// <param name="cancelListener">
    /// The cancel listener.
    /// </param>
    protected AlertDialogEx(Context context, bool cancelable, EventHandler cancelListener)
        : base(context, cancelable, cancelListener)
    {
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="AlertDialogEx" /> class.
    /// </summary>
    /// <param name="handle">
    /// The handle.
    /// </param>
    /// <param name="transfer">
    /// The transfer.
    /// </param>
    protected AlertDialogEx(IntPtr handle, Android.Runtime.JniHandleOwnership transfer)
        : base(handle, transfer)
    {
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="AlertDialogEx" /> class.
    /// </summary>
    /// <param name="context">
    /// The context.
    /// </param>
    /// <param name="cancelable">
    /// If set to <c>true</c> [cancelable].
    /// </param>
    /// <param name="cancelListener">
    /// The cancel listener.
    /// </param>
    protected AlertDialogEx(Context context, bool cancelable, IDialogInterfaceOnCancelListener cancelListener)
        : base(context, cancelable, cancelListener)
    {
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="AlertDialogEx" /> class.
    /// </summary>
    /// <param name="context">
    /// The context.
    /// </param>
    /// <param name="themeResId">
    /// The theme res id.
    /// </param>
    protected AlertDialogEx(Context context, int themeResId)
        : base(context, themeResId)
    {
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="AlertDialogEx" /> class.
    /// </summary>
    /// <param name="context">
    /// The context.
    /// </param>
    protected AlertDialogEx(Context context)
        : base(context)
    {
    }

    #endregion

    #region Overrides

    /// <summary>
    /// Releases the unmanaged resources used by this <see cref="AlertDialog"/>
    /// and optionally releases the managed resources.
    /// </summary>
    /// <param name="disposing">
    /// <c>true</c> to release both managed and unmanaged resources;
    /// <c>false</c> to release only unmanaged resources.
    /// </param>
    protected override void Dispose(bool disposing)
    {
        // Managed cleanup runs only on explicit disposal, not on the finalizer path.
        if (disposing)
        {
            // Disposable is disposed after OnDisposing returns, even if it throws, so derived
            // cleanup can still use it.
            using (this.Disposable)
            {
                this.OnDisposing();
            }
        }

        // Always called, so the native peer is released on both the disposing and finalizer paths.
        base.Dispose(disposing);
    }

    #endregion

    /// <summary>
    /// Hook for derived dialogs to release their own resources. It is called only when disposing is
    /// true.
    /// </summary>
    protected virtual void OnDisposing()
    {
    }
}
