/*
 * Registers responders with another respondable through a proxy that holds the responder only by
 * weak reference. The handle returned to the caller holds the responder strongly, so the responder
 * stays alive while the handle does. Disposing or finalizing the handle removes the proxy from the
 * inner respondable. The proxy also removes itself when it finds, during CanRespond or
 * RespondAsync, that its target is gone.
 */
using System.Threading;
using SolteLio.Messaging.Stanzas;
using SolteLio.Threading.Tasks;
using SolteLio.Annotations;

namespace SolteLio.Messaging.Channels;

internal sealed class XWeakRespondable : IXRespondable
{
    #region Fields

    private readonly IXRespondable _respondable;

    #endregion


    #region Constructors

    public XWeakRespondable([NotNull] IXRespondable respondable)
    {
        _respondable = respondable;
    }

    #endregion


    #region IXRespondable Implementation

    public IDisposable AddResponder([NotNull] IXResponder responder)
    {
        // The WeakResponder registers itself with the inner respondable inside its constructor, so
        // registration is complete before the handle is returned.
        return new WeakUnlinker(responder, new WeakResponder(_respondable, responder));
    }

    #endregion


    #region Classes

    private class WeakResponder : IXResponder
    {
        #region Fields

        private readonly WeakReference<IXResponder> _weakResponder;
        /// <summary>
        /// Replaced by Disposable.Null on the first Unsubscribe.
        /// </summary>
        private IDisposable _unlinker;

        #endregion


        #region Constructors

        public WeakResponder(IXRespondable respondable, IXResponder responder)
        {
            _weakResponder = new WeakReference<IXResponder>(responder);
            _unlinker = respondable.AddResponder(this);
        }

        #endregion


        #region Methods

        public void Unsubscribe()
        {
            // The exchange hands the real registration to exactly one caller, so repeated or
            // concurrent calls from the handle and from a lookup that finds no target dispose it
            // only once.
            Interlocked.Exchange(ref _unlinker, Disposable.Null)?.Dispose();
        }

        #endregion

        #region IXResponder

        public bool CanRespond(XQuery query)
        {
            var responder = _weakResponder.AsStrong();

            // With no target left, the proxy unregisters itself and declines every query.
            if (responder == null)
            {
                Unsubscribe();

                return false;
            }

            return responder.CanRespond(query);
        }

        public Task RespondAsync(XQueryResponse queryResponse, AsyncOptions asyncOptions)
        {
            var responder = _weakResponder.AsStrong();

            // A gone target makes the response a completed no-op after unregistering.
            if (responder == null)
            {
                Unsubscribe();

                return Task.CompletedTask;
            }

            return responder.RespondAsync(queryResponse, asyncOptions);
        }

        #endregion
    }

    private class WeakUnlinker : DisposableObject
    {
        #region Fields

        /// <summary>
        /// Never read; it exists only to keep the responder strongly reachable for as long as the
        /// handle is.
        /// </summary>
        [UsedImplicitly]
        private readonly IXResponder _observer;

        private readonly WeakResponder _weakResponder;

        #endregion


        #region Constructors

        public WeakUnlinker(IXResponder observer, WeakResponder weakResponder)
        {
            _observer = observer;
            _weakResponder = weakResponder;
        }

        #endregion


        #region DisposableObject Overrides

        protected override void OnDisposing()
        {
            _weakResponder.Unsubscribe();

            base.OnDisposing();
        }

        /// <summary>
        /// Dropping the handle without disposing it still removes the registration once the handle
        /// is finalized.
        /// </summary>
        protected override void OnFinalizing()
        {
            _weakResponder.Unsubscribe();

            base.OnFinalizing();
        }

        ~WeakUnlinker()
        {
            Dispose(false);
        }

        #endregion
    }

    #endregion
}
