using System.Diagnostics;
using System.Reflection;
using SolteLio.Diagnostics;
using SolteLio.Threading;

namespace SolteLio
{
    /// <summary>
    /// Provides a base implementation of the <see cref="IDisposable"/> interface.
    /// </summary>
    public abstract class DisposableObject : IDisposable
    {
        private readonly StackTrace? _allocationStackTrace;
        private readonly string _allocationContext;
        private readonly IDisposable? _disposeTracker;

        /// <summary>
        /// Initializes a new instance of the <see cref="DisposableObject"/> class.
        /// </summary>
        protected DisposableObject()
        {
            Disposable = new Disposable();
            // Only a type that declares its own finalizer gets an allocation stack trace here.
            // DeclaredOnly means a finalizer inherited from a base class does not count.
            if (SolteLioDiagnostics.EnableFinalizerTracking && GetType().GetMethod(nameof(Finalize), BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.DeclaredOnly) != null)
            {
                _allocationStackTrace ??= new StackTrace();
                _allocationContext ??= SolteLioDiagnostics.Context;
            }

            if (!SolteLioDiagnostics.EnableDisposeTracking)
            {
                return;
            }

            // The counter is read once and captured by the delegate, so the decrement always goes
            // to the same counter as the increment, even if the diagnostics counter is replaced
            // later.
            var trackingCount = SolteLioDiagnostics.DisposeTrackingCounter;
            // ??= reuses a trace captured by the finalizer check above, so enabling both kinds of
            // tracking costs one stack walk.
            _allocationStackTrace ??= new StackTrace();
            _allocationContext ??= SolteLioDiagnostics.Context;
            _disposeTracker = Disposable.Delegate(disposing =>
            {
                // A false argument means the tracker was released without disposing, so a leak is
                // reported. Otherwise the count taken at construction is returned.
                if (disposing == false)
                {
                    SolteLioDiagnostics.OnObjectNotDisposed(_allocationContext, this, _allocationStackTrace);
                }
                else
                {
                    trackingCount?.Decrement();
                }
            });
            // The counter is incremented only after the tracker exists, so each increment has a
            // matching release path.
            trackingCount?.Increment();
        }

        /// <summary>
        /// Gets an instance of <see cref="Disposable"/>.
        /// </summary>
        protected Disposable Disposable { get; }

        /// <summary>
        /// Releases unmanaged and - optionally - managed resources.
        /// </summary>
        /// <param name="disposing">
        /// <c>true</c> to release both managed and unmanaged resources;
        /// <c>false</c> to release only unmanaged resources.
        /// </param>
        protected void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (Disposable.Guard())
                {
                    // The using blocks release in reverse order: OnDisposing runs first, then
                    // _disposeTracker, then Disposable. A null _disposeTracker is skipped by
                    // using.
                    using (Disposable)
                    using (_disposeTracker)
                    {
                        OnDisposing();
                    }
                }
            }
            else
            {
                if (Disposable.Guard())
                {
                    using (Disposable)
                    {
                        // This is non-null only if a tracking flag was on at construction.
                        if (_allocationStackTrace != null)
                        {
                            SolteLioDiagnostics.OnObjectFinalized(_allocationContext, this, _allocationStackTrace);
                        }

                        OnFinalizing();
                    }
                }
            }
        }

        /// <summary>
        /// Called when the instance is disposed.
        /// </summary>
        protected virtual void OnDisposing() { }

        /// <summary>
        /// Called when the instance is finalized.
        /// </summary>
        protected virtual void OnFinalizing() { }

        /// <inheritdoc />
        public void Dispose()
        {
            Dispose(true);
            // SuppressFinalize runs after Dispose(true), so if OnDisposing throws, the finalizer
            // stays registered.
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Throws an <see cref="ObjectDisposedException"/> exception if the instance has already
        /// been disposed.
        /// </summary>
        protected void ThrowIfDisposed()
        {
            Disposable.ThrowIfDisposed(this);
        }
    }
}
