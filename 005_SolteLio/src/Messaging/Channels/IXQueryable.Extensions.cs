using System;
using System.Threading.Tasks;
using SolteLio.Messaging.Stanzas;
using SolteLio.Messaging.Stanzas.Errors;
using SolteLio.Threading.Tasks;
using PostSharp.Patterns.Contracts;
using PostSharp.Patterns.Diagnostics;

namespace SolteLio.Messaging.Channels
{
    /// <summary>
    /// Extensions for <see cref="IXQueryable"/>.
    /// </summary>
    public static class IXQueryableExtensions
    {
        #region IXQueryable Methods

        /// <summary>
        /// Queries.
        /// </summary>
        /// <param name="queryable">Queryable.</param>
        /// <param name="query">Query.</param>
        /// <param name="asyncOptions">Async options.</param>
        /// <returns>The query response.</returns>
        [LogException(AttributeExclude = true)]
        [LogAsync(AttributeExclude = true)]
        public static async Task<XQuery> QueryAsync([NotNull] this IXQueryable queryable, [NotNull] XQuery query, AsyncOptions asyncOptions)
        {
            // The query is wrapped so the underlying queryable can record a reply into it; the
            // reply, not the call's outcome, decides the result.
            var queryResponse = new XQueryResponse(query);

            // An exception from the call is swallowed only when a reply was already recorded; with
            // no reply it propagates unchanged.
            try
            {
                await queryable.QueryAsync(queryResponse, asyncOptions);
            }
            catch (Exception) when (queryResponse.HasResponse)
            {
                // don't rethrow the exception because the response is evaluated below
            }

            // No reply and no exception means nobody answered, which is reported as service
            // unavailable rather than returning null.
            if (!queryResponse.HasResponse)
                throw new XStanzaErrorException(XStanzaErrors.ServiceUnavailable);

            // An error reply becomes an exception carrying that reply's own error, so callers only
            // ever receive non-error replies.
            if (queryResponse.Response.IsError)
                throw new XStanzaErrorException(queryResponse.Response.Error);

            return queryResponse.Response;
        }

        /// <summary>
        /// Sets the from-address of the XQuery to send to the underlying Queryable.
        /// </summary>
        /// <remarks>
        /// A new GUID is used as the resource of the from-address.
        /// </remarks>
        /// <param name="queryable">The queryable.</param>
        /// <param name="from">The from-address.</param>
        /// <returns>The wrapping queryable.</returns>
        [System.Diagnostics.Contracts.Pure]
        public static IXQueryable SetFrom([NotNull] this IXQueryable queryable, XAccountId from) => new SetFromQueryable(from.ToFull(XGuid.NewGuid().ToString()), queryable);

        /// <summary>
        /// Sets the from-address of the XQuery to send to the underlying Queryable.
        /// </summary>
        /// <param name="queryable">The queryable.</param>
        /// <param name="from">The from-address.</param>
        /// <returns>The wrapping queryable.</returns>
        [System.Diagnostics.Contracts.Pure]
        public static IXQueryable SetFrom([NotNull] this IXQueryable queryable, XAccountResourceId from) => new SetFromQueryable(from, queryable);

        /// <summary>
        /// Sets the from-address of the XQuery to send to the underlying Queryable.
        /// </summary>
        private class SetFromQueryable : IXQueryable
        {
            #region Fields

            /// <summary>
            /// Fixed at construction, so every query sent through this wrapper carries the same
            /// from-address.
            /// </summary>
            private readonly XAccountResourceId _from;
            private readonly IXQueryable _queryable;

            #endregion

            #region Methods

            /// <summary>
            /// Creates a new instance of the <see cref="IXQueryableExtensions"/>.<see cref="SetFromQueryable"/> class.
            /// </summary>
            /// <param name="from">From.</param>
            /// <param name="queryable">Queryable.</param>
            public SetFromQueryable(XAccountResourceId from, IXQueryable queryable)
            {
                _from = from;
                _queryable = queryable;
            }

            /// <inheritdoc />
            [LogException(AttributeExclude = true)]
            [LogAsync(AttributeExclude = true)]
            [Log(AttributeExclude = true)]
            public Task QueryAsync([NotNull] XQueryResponse queryResponse, AsyncOptions asyncOptions)
            {
                // This overwrites any from-address the caller set on the request before passing it
                // on.
                queryResponse.Request.From = _from;

                // The underlying task is returned directly, so its exceptions reach the caller
                // unchanged.
                return _queryable.QueryAsync(queryResponse, asyncOptions);
            }

            #endregion
        }

        #endregion
    }
}
