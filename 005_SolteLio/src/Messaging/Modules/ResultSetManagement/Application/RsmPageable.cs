/*
 * Fetches one page of results at a time by sending a query that carries a result-set window and
 * reading the items and continuation token back. A subclass supplies the request body through
 * CreateRequest and extracts items through GetItems. GetNextPageAsync builds the query, sends it
 * through the IXQueryable, and pairs the subclass's items with the set's Last value.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Xml.Linq;
using SolteLio.Annotations;
using SolteLio.Collections.Generic;
using SolteLio.Diagnostics;
using SolteLio.Messaging.Channels;
using SolteLio.Messaging.Modules.ResultSetManagement.Protocol;
using SolteLio.Messaging.Stanzas;
using SolteLio.Threading.Tasks;
// ReSharper disable StaticMemberInGenericType

namespace SolteLio.Messaging.Modules.ResultSetManagement.Application
{
    [SuppressTracing]
    public abstract class RsmPageable<T> : IPageable<T>
    {
        protected abstract XElement CreateRequest(XRsmSet rsmSet);

        protected abstract IEnumerable<T> GetItems(XElement response);

        private static XRsmSet GetSet([NotNull] XElement response)
        {
            return (XRsmSet)response.Element(XRsmSet.XName);
        }

        /// <summary>
        /// Passes null for both the target and the sender address.
        /// </summary>
        protected RsmPageable(IXQueryable queryable)
            : this(queryable, null, null)
        {
        }

        protected RsmPageable([NotNull]IXQueryable queryable, XId to, XId from = null) 
        {
            _to = to;
            _from = from;
            _queryable = queryable;
        }

        private XQuery CreateQuery(string continuationToken, int count)
        {
            // The window asks for up to count items after continuationToken. The subclass payload
            // is then wrapped as a get query addressed from _from to _to.
            var set = XRsmSet.Build.After(continuationToken, count);

            return Stanzas.XBuilderExtensions.GetRequest(XFragment<XQuery>.Build, CreateRequest(set), _to, _from);
        }

        /// <summary>
        /// The GreaterThan(0) contract requires count to be at least 1.
        /// </summary>
        public async Task<Page<T>> GetNextPageAsync(string continuationToken, [PostSharp.Patterns.Contracts.GreaterThan(0)] int count, AsyncOptions asyncOptions)
        {
            var query = CreateQuery(continuationToken, count);

            var response = await _queryable.QueryAsync(query, asyncOptions).ToResult(x => x.RequestOrResponse);

            var items = GetItems(response);

            var set = GetSet(response);

            // Last becomes the token for the next call; set?.Last yields null when GetSet returns
            // null.
            return new Page<T>(items, set?.Last);
        }

        private readonly XId _from;
        private readonly IXQueryable _queryable;
        private readonly XId _to;
    }
}
