/*
 * Adapter base owning a Disposable; on explicit disposal OnDisposing runs first, then Disposable
 * is disposed, then the base adapter. When disposing is false, both are skipped.
 */
using Android.Widget;

namespace SolteLio.Widget
{
    public abstract class BaseAdapterEx : BaseAdapter
    {
        protected Disposable Disposable { get; } = new Disposable();

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                using (Disposable)
                {
                    OnDisposing();
                }
            }

            base.Dispose(disposing);
        }

        protected virtual void OnDisposing()
        {
        }
    }
}
