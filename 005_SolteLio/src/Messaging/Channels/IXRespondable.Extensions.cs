using System;
using System.Threading.Tasks;
using SolteLio.Messaging.Stanzas;
using SolteLio.Threading.Tasks;
using PostSharp.Patterns.Contracts;
using PostSharp.Patterns.Diagnostics;

namespace SolteLio.Messaging.Channels
{
    /// <summary>
    /// Extensions for <see cref="IXRespondable"/>.
    /// </summary>
    public static class IXRespondableExtensions
    {
        #region Methods

        /// <summary>
        /// Adds a responder using xdelegates.
        /// </summary>
        /// <param name="respondable">Respondable.</param>
        /// <param name="canRespondFunction">Predicate to determine whether the responder can respond.</param>
        /// <param name="respondAsyncFunction">Function that responds.</param>
        /// <returns>A handle that removes the responder when disposed.</returns>
        [LogException(AttributeExclude = true)]
        [LogAsync(AttributeExclude = true)]
        public static IDisposable AddResponder([NotNull] this IXRespondable respondable, 
            [NotNull] Predicate<XQuery> canRespondFunction, 
            [NotNull] Func<XQueryResponse, AsyncOptions, Task> respondAsyncFunction) =>
            respondable.AddResponder(new XDelegateResponder(canRespondFunction, respondAsyncFunction));

        /// <summary>
        /// Adds a responder using a synchronous respond function.
        /// </summary>
        /// <param name="respondable">Respondable.</param>
        /// <param name="canRespondFunction">Predicate to determine whether the responder can respond.</param>
        /// <param name="respondFunction">Function that responds.</param>
        /// <returns>A handle that removes the responder when disposed.</returns>
        [LogException(AttributeExclude = true)]
        [LogAsync(AttributeExclude = true)]
        public static IDisposable AddResponder([NotNull] this IXRespondable respondable, 
            [NotNull] Predicate<XQuery> canRespondFunction, 
            [NotNull] Action<XQueryResponse> respondFunction) =>
            respondable.AddResponder(new XDelegateResponder(canRespondFunction, (response, options) =>
            {
                // This runs synchronously on the calling thread; an exception here is thrown from
                // the delegate itself instead of being carried in a faulted task.
                respondFunction(response);

                // return a completed task since this delegate is synchronous but the IXResponder expects a task
                return Task.CompletedTask;
            }));

        /// <summary>
        /// Wraps an IXRespondable with an XWeakRespondable.
        /// </summary>
        /// <param name="respondable">Respondable.</param>
        /// <returns>If the respondable is already an XWeakRespondable, it is returned directly, otherwise, an
        /// XWeakRespondable wrapper is returned.</returns>
        public static IXRespondable AsWeak([NotNull] this IXRespondable respondable) =>
            respondable as XWeakRespondable ?? new XWeakRespondable(respondable);

        /// <summary>
        /// Wraps an IXRespondable with an XWeakRespondable.
        /// </summary>
        /// <param name="respondable">Respondable.</param>
        /// <returns>The weak reference to the respondable.</returns>
        public static IXRespondable AsWeakRespondable<T>([NotNull] this T respondable) where T : class, IXRespondable, IObservable<XStanza> =>
            new XWeakRespondable(respondable);
        #endregion

        /// <summary>
        /// Responder that delegates to functions.
        /// </summary>
        private class XDelegateResponder : IXResponder
        {
            #region Properties

            /// <summary>
            /// Called for each incoming query to decide whether this responder handles it; it
            /// should not fill in the response.
            /// </summary>
            private Predicate<XQuery> CanRespondFunction { get; }

            /// <summary>
            /// Only invoked after the predicate has accepted the query, assuming the respondable
            /// calls CanRespond first.
            /// </summary>
            private Func<XQueryResponse, AsyncOptions, Task> RespondAsyncFunction { get; }

            #endregion

            #region Methods

            /// <summary>
            /// Creates a new instance of the <see cref="IXRespondableExtensions"/>.<see cref="XDelegateResponder"/> class.
            /// </summary>
            /// <param name="canRespondFunction">Predicate to determine whether the responder can respond.</param>
            /// <param name="respondAsyncFunction">Function that responds.</param>
            public XDelegateResponder(Predicate<XQuery> canRespondFunction, Func<XQueryResponse, AsyncOptions, Task> respondAsyncFunction)
            {
                // Both delegates are kept for the responder's lifetime, so any objects they
                // capture stay reachable until the handle from AddResponder removes the responder.
                CanRespondFunction = canRespondFunction;
                // The async and sync overloads both end up here; the sync one wraps its action so
                // it returns an already-completed task.
                RespondAsyncFunction = respondAsyncFunction;
            }

            /// <inheritdoc />
            public bool CanRespond(XQuery query) => CanRespondFunction(query);

            /// <inheritdoc />
            public Task RespondAsync(XQueryResponse queryResponse, AsyncOptions asyncOptions) => RespondAsyncFunction(queryResponse, asyncOptions);

            #endregion
        }
    }
}
