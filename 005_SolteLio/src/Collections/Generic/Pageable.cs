using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using SolteLio.Diagnostics;
using SolteLio.Linq;
using SolteLio.Threading.Tasks;
using PostSharp.Patterns.Contracts;

namespace SolteLio.Collections.Generic
{
    /// <summary>
    /// Provides static methods to convert and manipulate <see cref="IPageable{TSource}"/> implementations.
    /// </summary>
    [SuppressTracing]
    public static class Pageable
    {
        /// <summary>
        /// The number of items requested for each page when enumerating a whole pageable.
        /// </summary>
        public const int DefaultPageCount = 1000;

        /// <summary>
        /// Provides an empty <see cref="IPageable{TSource}"/> with the specified type parameter.
        /// </summary>
        /// <typeparam name="TResult">The type of the <see cref="IPageable{TSource}"/>.</typeparam>
        /// <returns>An empty pageable.</returns>
        public static IPageable<TResult> Empty<TResult>()
        {
            // Returns one shared instance for each item type. It holds no state, so sharing it is
            // harmless.
            return EmptyPageable<TResult>.Instance;
        }

        /// <summary>
        /// Returns an <see cref="IPageable{TSource}"/> that passes any exception thrown while retrieving a page
        /// to the specified <paramref name="convertAction"/> before rethrowing it.
        /// </summary>
        /// <typeparam name="TSource">The type of <see cref="IPageable{TSource}"/>.</typeparam>
        /// <param name="source">The source pageable.</param>
        /// <param name="convertAction">An action called with each exception thrown by the source pageable.</param>
        /// <returns>A pageable that handles the exceptions of the source pageable.</returns>
        public static IPageable<TSource> ConvertException<TSource>(
            [NotNull] this IPageable<TSource> source,
            [NotNull] Action<Exception> convertAction)
        {
            return new ExceptionHandlerPageable<TSource>(source, convertAction);
        }

        /// <summary>
        /// Returns an <see cref="IPageable{TSource}"/> that runs the specified <paramref name="preambleFunction"/>
        /// before retrieving a page from the source pageable.
        /// </summary>
        /// <typeparam name="TSource">The type of <see cref="IPageable{TSource}"/>.</typeparam>
        /// <param name="source">The source pageable.</param>
        /// <param name="preambleFunction">A function to run before retrieving a page.</param>
        /// <param name="executeOnce"><c>true</c> to run the preamble only before the first page; otherwise, <c>false</c>.</param>
        /// <returns>A pageable that runs the preamble before retrieving pages.</returns>
        public static IPageable<TSource> AddPreamble<TSource>(
            [NotNull] this IPageable<TSource> source,
            [NotNull] Func<AsyncOptions, Task> preambleFunction,
            bool executeOnce)
        {
            return new PreamblePageable<TSource>(source, preambleFunction, executeOnce);
        }

        /// <summary>
        /// Returns an <see cref="IPageable{TSource}"/> that runs the specified <paramref name="preambleAction"/>
        /// before retrieving a page from the source pageable.
        /// </summary>
        /// <typeparam name="TSource">The type of <see cref="IPageable{TSource}"/>.</typeparam>
        /// <param name="source">The source pageable.</param>
        /// <param name="preambleAction">An action to run before retrieving a page.</param>
        /// <param name="executeOnce"><c>true</c> to run the preamble only before the first page; otherwise, <c>false</c>.</param>
        /// <returns>A pageable that runs the preamble before retrieving pages.</returns>
        public static IPageable<TSource> AddPreamble<TSource>(
            [NotNull] this IPageable<TSource> source,
            [NotNull] Action preambleAction,
            bool executeOnce)
        {
            return new PreamblePageable<TSource>(source, _ =>
            {
                preambleAction();
                return Task.CompletedTask;
            }, executeOnce);
        }

        [SuppressTracing]
        private class PreamblePageable<TSource> : IPageable<TSource>
        {
            private readonly IPageable<TSource> _source;
            private readonly Func<AsyncOptions, Task> _preambleFunction;
            private readonly bool _executeOnce;
            private volatile bool _executed;

            public PreamblePageable(
                IPageable<TSource> source, Func<AsyncOptions, Task> preambleFunction, bool executeOnce)
            {
                _source = source;
                _preambleFunction = preambleFunction;
                _executeOnce = executeOnce;
            }


            public async Task<Page<TSource>> GetNextPageAsync(
                string continuationToken, [GreaterThan(0)] int count, AsyncOptions asyncOptions)
            {
                // If executeOnce is false, the preamble runs before every page. If it is true, it
                // runs until one run has finished. _executed is set only after the awaited
                // preamble completes, so a preamble that throws is tried again on the next call,
                // and calls that overlap before completion can each run it.
                if (!(_executed && _executeOnce))
                {
                    await _preambleFunction(asyncOptions);
                    _executed = true;
                }

                return await _source.GetNextPageAsync(continuationToken, count, asyncOptions);
            }
        }

        [SuppressTracing]
        private class ExceptionHandlerPageable<TSource> : IPageable<TSource>
        {
            private readonly Action<Exception> _convertAction;
            private readonly IPageable<TSource> _source;

            public ExceptionHandlerPageable(
                IPageable<TSource> source, Action<Exception> convertAction)
            {
                _source = source;
                _convertAction = convertAction;
            }


            public async Task<Page<TSource>> GetNextPageAsync(
                string continuationToken, [GreaterThan(0)] int count, AsyncOptions asyncOptions)
            {
                try
                {
                    return await _source.GetNextPageAsync(continuationToken, count, asyncOptions);
                }
                catch (Exception ex)
                {
                    // The action sees the exception first and can throw a different one in its
                    // place. If it returns normally, the original exception is rethrown with its
                    // stack trace kept.
                    _convertAction(ex);
                    throw;
                }
            }
        }

        /// <summary>
        /// Projects each item of an <see cref="IPageable{TSource}"/> into a new form.
        /// </summary>
        /// <typeparam name="TSource">The type of <see cref="IPageable{TSource}"/>.</typeparam>
        /// <typeparam name="TResult">The type of <see cref="IPageable{TSource}"/> returned in each enumeration.</typeparam>
        /// <param name="source">The source pageable.</param>
        /// <param name="selector">A transform function applied to each item.</param>
        /// <returns>An <see cref="IPageable{TSource}"/> whose items are the result of invoking the transform function on each item of the source pageable.</returns>
        public static IPageable<TResult> Select<TSource, TResult>(
            [NotNull] this IPageable<TSource> source,
            [NotNull] Func<TSource, TResult> selector)
        {
            return new SelectPageable<TSource, TResult>(source, selector);
        }

        /// <summary>
        /// Projects each item of an <see cref="IPageable{TSource}"/> into a new form.
        /// </summary>
        /// <typeparam name="TSource">The type of <see cref="IPageable{TSource}"/>.</typeparam>
        /// <typeparam name="TResult">The type of <see cref="IPageable{TSource}"/> returned in each enumeration.</typeparam>
        /// <param name="source">The source pageable.</param>
        /// <param name="selector">A transform asynchronous function applied to each item.</param>
        /// <returns>An <see cref="IPageable{TSource}"/> whose items are the result of invoking the transform asynchronous function on each item of the source pageable.</returns>
        public static IPageable<TResult> Select<TSource, TResult>(
            [NotNull] this IPageable<TSource> source,
            [NotNull] Func<TSource, Task<TResult>> selector)
        {
            // Adapts the selector that ignores AsyncOptions to the form taking options, so both
            // overloads share one implementation.
            return new AsyncSelectPageable<TSource, TResult>(source, (x, asyncOptions) => selector(x));
        }

        /// <summary>
        /// Projects each item of an <see cref="IPageable{TSource}"/> into a new form.
        /// </summary>
        /// <typeparam name="TSource">The type of <see cref="IPageable{TSource}"/>.</typeparam>
        /// <typeparam name="TResult">The type of <see cref="IPageable{TSource}"/> returned in each enumeration.</typeparam>
        /// <param name="source">The source pageable.</param>
        /// <param name="selector">A transform asynchronous function applied to each item.</param>
        /// <returns>An <see cref="IPageable{TSource}"/> whose items are the result of invoking the transform asynchronous function on each item of the source pageable.</returns>
        public static IPageable<TResult> Select<TSource, TResult>(
            [NotNull] this IPageable<TSource> source,
            [NotNull] Func<TSource, AsyncOptions, Task<TResult>> selector)
        {
            return new AsyncSelectPageable<TSource, TResult>(source, selector);
        }

        [SuppressTracing]
        private class SelectPageable<TSource, TResult> : IPageable<TResult>
        {
            private readonly IPageable<TSource> _source;
            private readonly Func<TSource, TResult> _selector;

            public SelectPageable(IPageable<TSource> source, Func<TSource, TResult> selector)
            {
                _source = source;
                _selector = selector;
            }


            public async Task<Page<TResult>> GetNextPageAsync(
                string continuationToken, [GreaterThan(0)] int count, AsyncOptions asyncOptions)
            {
                var sourcePage = await _source.GetNextPageAsync(continuationToken, count, asyncOptions);
                return sourcePage.Select(_selector);
            }
        }

        [SuppressTracing]
        private class AsyncSelectPageable<TSource, TResult> : IPageable<TResult>
        {
            private readonly IPageable<TSource> _source;
            private readonly Func<TSource, AsyncOptions, Task<TResult>> _selector;

            public AsyncSelectPageable(
                IPageable<TSource> source, Func<TSource, AsyncOptions, Task<TResult>> selector)
            {
                _source = source;
                _selector = selector;
            }


            public async Task<Page<TResult>> GetNextPageAsync(
                string continuationToken, [GreaterThan(0)] int count, AsyncOptions asyncOptions)
            {
                var sourcePage = await _source.GetNextPageAsync(continuationToken, count, asyncOptions);

                var result = new List<TResult>();
                // Selectors are awaited one after another, so results keep the source order and
                // only one selector runs at a time.
                foreach (var sourceItem in sourcePage.Items)
                    result.Add(await _selector(sourceItem, asyncOptions));

                return new Page<TResult>(result, sourcePage.ContinuationToken);
            }
        }


        [SuppressTracing]
        private class EmptyPageable<TSource> : IPageable<TSource>
        {
            public static readonly IPageable<TSource> Instance = new EmptyPageable<TSource>();
            /// <summary>
            /// One completed task is cached and shared by every call and every instance of the same
            /// item type, because the empty page never changes.
            /// </summary>
            private static readonly Task<Page<TSource>> EmptyPageTask =
                Task.FromResult(SolteLio.Collections.Generic.Page.Empty<TSource>());


            public Task<Page<TSource>> GetNextPageAsync(
                string continuationToken, [GreaterThan(0)] int count, AsyncOptions asyncOptions)
            {
                return EmptyPageTask;
            }
        }


        [SuppressTracing]
        private class FunctionPageable<TResult> : IPageable<TResult>
        {
            private readonly PagingDelegate<TResult> _pagingDelegate;

            public FunctionPageable(PagingDelegate<TResult> pagingDelegate)
            {
                _pagingDelegate = pagingDelegate;
            }


            public Task<Page<TResult>> GetNextPageAsync(
                string continuationToken, [GreaterThan(0)] int count, AsyncOptions asyncOptions)
            {
                return _pagingDelegate(continuationToken, count, asyncOptions);
            }
        }

        /// <summary>
        /// Provides a <see cref="PagingDelegate{TResult}"/> used to lazily retrieve the pages of results.
        /// </summary>
        /// <typeparam name="TResult">The type of the <see cref="IPageable{TSource}"/> returned by the method.</typeparam>
        /// <param name="pagingDelegate">A <see cref="PagingDelegate{TResult}"/>.</param>
        /// <returns>A pageable that is populated with the results of the specified <paramref name="pagingDelegate"/>.</returns>
        public static IPageable<TResult> Function<TResult>(
            [NotNull] PagingDelegate<TResult> pagingDelegate)
        {
            return new FunctionPageable<TResult>(pagingDelegate);
        }


        [SuppressTracing]
        private class LazyPageable<TResult> : IPageable<TResult>
        {
            private readonly Func<AsyncOptions, Task<IPageable<TResult>>> _pageableFunction;
            private volatile IPageable<TResult> _pageable;

            public LazyPageable(Func<AsyncOptions, Task<IPageable<TResult>>> pageableFunction)
            {
                _pageableFunction = pageableFunction;
            }


            public async Task<Page<TResult>> GetNextPageAsync(
                string continuationToken, [GreaterThan(0)] int count, AsyncOptions asyncOptions)
            {
                // The inner pageable is created on first use and kept for later pages. Two calls
                // that overlap before it is set can each invoke the factory; the last result
                // assigned wins.
                if (_pageable == null)
                    _pageable = await _pageableFunction(asyncOptions);

                return await _pageable.GetNextPageAsync(continuationToken, count, asyncOptions);
            }
        }

        /// <summary>
        /// Used to lazily retrieve the <see cref="IPageable{TSource}"/> and retrieve the pages of results.
        /// </summary>
        /// <typeparam name="TResult">The type of <see cref="IPageable{TSource}"/>.</typeparam>
        /// <param name="pageableFunction">A function to lazily create an <see cref="IPageable{TSource}"/>.</param>
        /// <returns>A pageable that is lazily populated with the results.</returns>
        public static IPageable<TResult> Lazy<TResult>(
            [NotNull] Func<AsyncOptions, Task<IPageable<TResult>>> pageableFunction)
        {
            return new LazyPageable<TResult>(pageableFunction);
        }


        /// <summary>
        /// Returns an <see cref="IPageable{TSource}"/> that returns a page having a single item in it.
        /// </summary>
        /// <typeparam name="TSource">The type of the item returned in the page.</typeparam>
        /// <param name="item">The item to be included in the returned page.</param>
        /// <returns>A pageable with a single item in it.</returns>
        public static IPageable<TSource> Single<TSource>(
            [NotNull] TSource item)
        {
            return new EnumerablePageable<TSource>(new[] { item });
        }

        /// <summary>
        /// Returns an <see cref="IPageable{TSource}"/> that returns a page having a source item in it.
        /// </summary>
        /// <typeparam name="TSource">The type of the item returned in the page.</typeparam>
        /// <param name="source">The source items to be included in the returned page.</param>
        /// <returns>A pageable with the source items in it.</returns>
        public static IPageable<TSource> Page<TSource>(
            [NotNull] IEnumerable<TSource> source)
        {
            return new EnumerablePageable<TSource>(source);
        }

        /// <summary>
        /// Returns an <see cref="IPageable{TSource}"/> that returns a page having a source item in it.
        /// </summary>
        /// <typeparam name="TSource">The type of the item returned in the page.</typeparam>
        /// <param name="source">The source async enumerable items to be included in the returned page.</param>
        /// <returns>A pageable with the source items in it.</returns>
        public static IPageable<TSource> Page<TSource>(
            [NotNull] IAsyncEnumerable<TSource> source)
        {
            return new AsyncEnumerablePageable<TSource>(source);
        }

        [SuppressTracing]
        private class EnumerablePageable<TSource> : IPageable<TSource>
        {
            private readonly IEnumerable<TSource> _source;

            public EnumerablePageable(IEnumerable<TSource> source)
            {
                _source = source;
            }


            public Task<Page<TSource>> GetNextPageAsync(
                string continuationToken, [GreaterThan(0)] int count, AsyncOptions asyncOptions)
            {
                // The token holds a plain index into the sequence, and a null token starts at the
                // beginning. Each call enumerates the source again from the start and skips that
                // many items.
                var index = ContinuationTokens.TokenToIndex(continuationToken);
                var items = _source.Skip(index).Take(count).ToArray();
                // A short page means the end was reached. A page that is exactly full also ends,
                // but only if the full sequence count equals index + count; that check enumerates
                // the source one more time. For example, 10 items with count 5 give tokens for
                // index 5 and then null.
                var newContinuationToken = count > items.Length || (count == items.Length && _source.Count() == index + count)
                    ? null
                    : ContinuationTokens.IndexToToken(index + count);
                return Task.FromResult(new Page<TSource>(items, newContinuationToken));
            }
        }

        [SuppressTracing]
        private class AsyncEnumerablePageable<TSource> : IPageable<TSource>
        {
            private readonly IAsyncEnumerable<TSource> _source;

            public AsyncEnumerablePageable(IAsyncEnumerable<TSource> source)
            {
                _source = source;
            }


            public async Task<Page<TSource>> GetNextPageAsync(
                string continuationToken, [GreaterThan(0)] int count, AsyncOptions asyncOptions)
            {
                var index = ContinuationTokens.TokenToIndex(continuationToken);
                var items = await _source.Skip(index).Take(count).ToArrayAsync(asyncOptions);
                // An async source cannot be counted cheaply, so a full page always gets a token.
                // When the count divides the length evenly, this can lead to one extra call that
                // returns an empty final page.
                var newContinuationToken = count > items.Length ? null : ContinuationTokens.IndexToToken(index + count);
                return new Page<TSource>(items, newContinuationToken);
            }
        }

        /// <summary>
        /// Takes items from the source pageable while the predicate returns true.
        /// </summary>
        /// <typeparam name="TSource">The type of <see cref="IPageable{TSource}"/>.</typeparam>
        /// <param name="source">The source pageable.</param>
        /// <param name="predicate">The condition to test each item against during the enumeration.</param>
        /// <returns>An <see cref="IPageable{TSource}"/> that contains elements as long as they meet the specified condition.</returns>
        public static IPageable<TSource> TakeWhile<TSource>(
            [NotNull] this IPageable<TSource> source,
            [NotNull] Func<TSource, bool> predicate)
        {
            return new TakeWhilePageable<TSource>(source, predicate);
        }

        [SuppressTracing]
        private class TakeWhilePageable<TSource> : IPageable<TSource>
        {
            private readonly IPageable<TSource> _source;
            private readonly Func<TSource, bool> _predicate;

            public TakeWhilePageable(IPageable<TSource> source, Func<TSource, bool> predicate)
            {
                _source = source;
                _predicate = predicate;
            }


            public async Task<Page<TSource>> GetNextPageAsync(
                string continuationToken, [GreaterThan(0)] int count, AsyncOptions asyncOptions)
            {
                var sourcePage = await _source.GetNextPageAsync(continuationToken, count, asyncOptions);

                var result = new List<TSource>();
                foreach (var sourceItem in sourcePage.Items)
                {
                    // The first item that fails the predicate ends the whole pageable. The page is
                    // returned without a token, even if the source has more pages.
                    if (!_predicate(sourceItem))
                        return new Page<TSource>(result);

                    result.Add(sourceItem);
                }

                return new Page<TSource>(result, sourcePage.ContinuationToken);
            }
        }

        /// <summary>
        /// Returns an <see cref="IPageable{TSource}"/> containing up to the specified <paramref name="maxPageCount"/>.
        /// </summary>
        /// <typeparam name="TSource">The type of <see cref="IPageable{TSource}"/>.</typeparam>
        /// <param name="source">The source pageable.</param>
        /// <param name="maxPageCount">The maximum number of items to retrieve in each enumeration.</param>
        /// <exception cref="ArgumentNullException"><paramref name="source"/> is <c>null</c>.</exception>
        /// <exception cref="ArgumentOutOfRangeException"><paramref name="maxPageCount"/> is less than 1.</exception>
        /// <returns>An <see cref="IPageable{TSource}"/> that contains up to the specified amount of items in each enumeration.</returns>
        public static IPageable<TSource> Limit<TSource>(
            [NotNull] this IPageable<TSource> source,
            [GreaterThan(0)] int maxPageCount)
        {
            return new LimitedPageable<TSource>(source, maxPageCount);
        }

        [SuppressTracing]
        private class LimitedPageable<TSource> : IPageable<TSource>
        {
            private readonly IPageable<TSource> _source;

            public LimitedPageable(IPageable<TSource> source, int maxPageCount)
            {
                _source = source;
                MaxPageCount = maxPageCount;
            }

            private int MaxPageCount { get; }


            public Task<Page<TSource>> GetNextPageAsync(
                string continuationToken, [GreaterThan(0)] int count, AsyncOptions asyncOptions)
            {
                // Only the size of each request is capped. The total number of items is not, so
                // enumerating still walks every page in steps of at most MaxPageCount.
                return _source.GetNextPageAsync(continuationToken, Compare.Min(count, MaxPageCount), asyncOptions);
            }
        }

        [SuppressTracing]
        private class TakePageable<TSource> : IPageable<TSource>
        {
            private readonly IPageable<TSource> _source;
            private readonly int _count;

            public TakePageable(IPageable<TSource> source, int count)
            {
                _source = source;
                _count = count;
            }


            public async Task<Page<TSource>> GetNextPageAsync(
                string continuationToken, [GreaterThan(0)] int count, AsyncOptions asyncOptions)
            {
                // The token is split into a prefix holding how many items may still be taken and
                // the token of the source. A null prefix means the first call, so the full limit
                // applies.
                var (continuationPrefix, continuation) = ContinuationTokens.Split(continuationToken);

                var prefixIndex = continuationPrefix == null ? _count : ContinuationTokens.TokenToIndex(continuationPrefix);
                var items = new List<TSource>();

                // A limit of zero yields an empty final page without calling the source at all.
                if (prefixIndex == 0)
                    return new Page<TSource>(items);

                while (true)
                {
                    // The request is capped by both the remaining allowance and the room left in
                    // this page. For example, with a limit of 5, count 10 and 2 items already
                    // gathered, prefixIndex is 3 and Min(3, 10 - 2) = 3 items are requested.
                    // Because prefixIndex is decremented as items are added, it already reflects
                    // the gathered items.
                    var granularCount = Compare.Min(prefixIndex, count - items.Count);

                    var page = await _source.GetNextPageAsync(
                        continuation, granularCount, asyncOptions);

                    foreach (var item in page.Items)
                    {
                        items.Add(item);

                        // Reaching the limit ends the whole pageable: the page is returned without
                        // a token, so later calls are never made.
                        if (--prefixIndex == 0)
                            return new Page<TSource>(items);
                    }

                    if (page.ContinuationToken == null)
                        return new Page<TSource>(items);

                    continuation = page.ContinuationToken;

                    // When the page is full but the limit is not yet reached, the remaining
                    // allowance is stored in the prefix next to the source token. For example, a
                    // limit of 25 with count 10 leaves a prefix of 15 after the first page.
                    if (items.Count == count)
                    {
                        continuationPrefix = ContinuationTokens.IndexToToken(prefixIndex);
                        return new Page<TSource>(items, ContinuationTokens.Join(continuationPrefix, continuation));
                    }
                }
            }
        }

        /// <summary>
        /// Returns a new <see cref="IPageable{TSource}"/> containing only the first items of the source pageable.
        /// </summary>
        /// <typeparam name="TSource">The type of <see cref="IPageable{TSource}"/>.</typeparam>
        /// <param name="source">The source sequence.</param>
        /// <param name="count">The number of items to take.</param>
        /// <returns>An <see cref="IPageable{TSource}"/> that contains the specified number of items from the start of the enumerable.</returns>
        public static IPageable<TSource> Take<TSource>(
            [NotNull] this IPageable<TSource> source,
            [GreaterThanOrEqualTo(0)] int count)
        {
            return new TakePageable<TSource>(source, count);
        }

        [SuppressTracing]
        private class SelectManyPageable<TSource, TResult> : IPageable<TResult>
        {
            private readonly IPageable<TSource> _source;
            private readonly Func<TSource, IEnumerable<TResult>> _selector;

            public SelectManyPageable(
                IPageable<TSource> source, Func<TSource, IEnumerable<TResult>> selector)
            {
                _source = source;
                _selector = selector;
            }


            public async Task<Page<TResult>> GetNextPageAsync(
                string continuationToken, [GreaterThan(0)] int count, AsyncOptions asyncOptions)
            {
                // The prefix counts how many flattened items to skip from the start of the source
                // page named by the remainder. This lets a page end partway through the items
                // produced from one source page.
                var (continuationPrefix, continuation) = ContinuationTokens.Split(continuationToken);

                var prefixIndex = ContinuationTokens.TokenToIndex(continuationPrefix);
                var lastItemIndex = 0;
                var items = new List<TResult>();

                while (true)
                {
                    // The source is asked for as many items as are still missing. One source item
                    // can expand to any number of results, so the loop keeps going until the page
                    // is full or the source ends.
                    var granularCount = count - items.Count;

                    var page = await _source.GetNextPageAsync(
                        continuation, granularCount, asyncOptions);

                    var nestedItems = page.Items.SelectMany(_selector).ToArray();
                    foreach (var nestedItem in nestedItems)
                    {
                        // Items that were already returned on an earlier page are skipped here.
                        // They are still counted in lastItemIndex, so that index keeps the
                        // position in the whole flattened page.
                        if (prefixIndex == 0)
                            items.Add(nestedItem);
                        else
                            prefixIndex--;

                        lastItemIndex++;

                        if (items.Count == count)
                        {
                            // When the page fills exactly at the end of this source page's
                            // flattened items, the next call should start on the next source page
                            // at offset 0 instead of re-reading this one. If the source has no
                            // next page, the pageable ends here.
                            if (lastItemIndex == nestedItems.Length)
                            {
                                if (page.ContinuationToken == null)
                                    return new Page<TResult>(items);

                                continuation = page.ContinuationToken;
                                lastItemIndex = 0;
                            }

                            // Otherwise the token points back at the same source page with the
                            // number of flattened items already used. For example, if a source
                            // page flattens to 8 items and the 5th fills the page, the next call
                            // re-reads that source page and skips 5.
                            continuationPrefix = ContinuationTokens.IndexToToken(lastItemIndex);
                            return new Page<TResult>(items, ContinuationTokens.Join(continuationPrefix, continuation));
                        }
                    }

                    // A source page can run out before the result page is full. Reading then moves
                    // to the next source page, and the skip offset no longer applies, since
                    // prefixIndex is only non-zero on the first source page.
                    if (page.ContinuationToken == null)
                        return new Page<TResult>(items);

                    continuation = page.ContinuationToken;
                    lastItemIndex = 0;
                }
            }
        }

        /// <summary>
        /// Projects each item of an <see cref="IPageable{TSource}"/> to a new <see cref="IEnumerable{TResult}"/>
        /// and flattens the resulting sequences into one <see cref="IPageable{TSource}"/>.
        /// </summary>
        /// <typeparam name="TSource">The type of <see cref="IPageable{TSource}"/>.</typeparam>
        /// <typeparam name="TResult">The type of <see cref="IPageable{TSource}"/> returned in each enumeration.</typeparam>
        /// <param name="source">The source pageable.</param>
        /// <param name="selector">A transform function applied to each item.</param>
        /// <returns>An <see cref="IPageable{TSource}"/> whose items are the result of invoking the one-to-many transform
        /// function on each item of the source pageable and then flattening the resulting sequences and concatenating them into one pageable.</returns>
        public static IPageable<TResult> SelectMany<TSource, TResult>(
            [NotNull] this IPageable<TSource> source,
            [NotNull] Func<TSource, IEnumerable<TResult>> selector)
        {
            return new SelectManyPageable<TSource, TResult>(source, selector);
        }
        /// <summary>
        /// Projects each item of an <see cref="IPageable{TSource}"/> to a new <see cref="IEnumerable{TResult}"/>
        /// and flattens the resulting sequences into one <see cref="IPageable{TSource}"/>.
        /// </summary>
        /// <typeparam name="TSource">The type of <see cref="IPageable{TSource}"/>.</typeparam>
        /// <typeparam name="TResult">The type of <see cref="IPageable{TSource}"/> returned in each enumeration.</typeparam>
        /// <param name="source">The source pageable.</param>
        /// <param name="selector">A transform asynchronous function applied to each item.</param>
        /// <returns>An <see cref="IPageable{TSource}"/> whose items are the result of invoking the one-to-many
        /// transform asynchronous function on each item of the source pageable and then flattening the resulting sequences and concatenating them into one pageable.</returns>
        public static IPageable<TResult> SelectMany<TSource, TResult>(
            [NotNull] this IPageable<TSource> source,
            [NotNull] Func<TSource, Task<IEnumerable<TResult>>> selector)
        {
            return new AsyncSelectManyPageable<TSource, TResult>(source, (x, asyncOptions) => selector(x));
        }
        /// <summary>
        /// Projects each item of an <see cref="IPageable{TSource}"/> to a new <see cref="IEnumerable{TResult}"/>
        /// and flattens the resulting sequences into one <see cref="IPageable{TSource}"/>.
        /// </summary>
        /// <typeparam name="TSource">The type of <see cref="IPageable{TSource}"/>.</typeparam>
        /// <typeparam name="TResult">The type of <see cref="IPageable{TSource}"/> returned in each enumeration.</typeparam>
        /// <param name="source">The source pageable.</param>
        /// <param name="selector">A transform asynchronous function applied to each item.</param>
        /// <returns>An <see cref="IPageable{TSource}"/> whose items are the result of invoking the one-to-many
        /// transform asynchronous function on each item of the source pageable and then flattening the resulting sequences and concatenating them into one pageable.</returns>
        public static IPageable<TResult> SelectMany<TSource, TResult>(
            [NotNull] this IPageable<TSource> source,
            [NotNull] Func<TSource, AsyncOptions, Task<IEnumerable<TResult>>> selector)
        {
            return new AsyncSelectManyPageable<TSource, TResult>(source, selector);
        }

        [SuppressTracing]
        private class AsyncSelectManyPageable<TSource, TResult> : IPageable<TResult>
        {
            private readonly IPageable<TSource> _source;
            private readonly Func<TSource, AsyncOptions, Task<IEnumerable<TResult>>> _selector;

            public AsyncSelectManyPageable(
                IPageable<TSource> source, Func<TSource, AsyncOptions, Task<IEnumerable<TResult>>> selector)
            {
                _source = source;
                _selector = selector;
            }


            public async Task<Page<TResult>> GetNextPageAsync(
                string continuationToken, [GreaterThan(0)] int count, AsyncOptions asyncOptions)
            {
                // Uses the same prefix and offset scheme as SelectManyPageable, but the selector
                // is awaited for each source item. On resume, the selector runs again for every
                // item of the re-read source page, including the ones that are skipped.
                var (continuationPrefix, continuation) = ContinuationTokens.Split(continuationToken);

                var prefixIndex = ContinuationTokens.TokenToIndex(continuationPrefix);
                var lastItemIndex = 0;
                var items = new List<TResult>();

                while (true)
                {
                    var granularCount = count - items.Count;

                    var sourcePage = await _source.GetNextPageAsync(
                        continuation, granularCount, asyncOptions);

                    var sourceItems = sourcePage.Items.ToArray();
                    var sourceIndex = 0;
                    foreach (var sourceItem in sourceItems)
                    {
                        sourceIndex++;
                        var nestedItems = (await _selector(sourceItem, asyncOptions)).ToArray();
                        var nestedIndex = 0;
                        foreach (var nestedItem in nestedItems)
                        {
                            if (prefixIndex == 0)
                                items.Add(nestedItem);
                            else
                                prefixIndex--;

                            // lastItemIndex counts across every nested item of the whole source
                            // page. The end-of-page check requires both the last source item and
                            // its last nested result.
                            lastItemIndex++;
                            nestedIndex++;

                            if (items.Count == count)
                            {
                                if (sourceIndex == sourceItems.Length && nestedIndex == nestedItems.Length)
                                {
                                    if (sourcePage.ContinuationToken == null)
                                        return new Page<TResult>(items);

                                    continuation = sourcePage.ContinuationToken;
                                    lastItemIndex = 0;
                                }

                                continuationPrefix = ContinuationTokens.IndexToToken(lastItemIndex);
                                return new Page<TResult>(items, ContinuationTokens.Join(continuationPrefix, continuation));
                            }
                        }
                    }

                    if (sourcePage.ContinuationToken == null)
                        return new Page<TResult>(items);

                    continuation = sourcePage.ContinuationToken;
                    lastItemIndex = 0;
                }
            }
        }

        /// <summary>
        /// Filters a sequence of values based on a predicate.
        /// </summary>
        /// <typeparam name="TSource">The type of <see cref="IPageable{TSource}"/> returned in each enumeration.</typeparam>
        /// <param name="source">The source pageable.</param>
        /// <param name="predicate">A function to test each item for a condition.</param>
        /// <returns>A page that contains items from the input sequence that satisfy the condition.</returns>
        public static IPageable<TSource> Where<TSource>(
            [NotNull] this IPageable<TSource> source,
            [NotNull] Func<TSource, bool> predicate)
        {
            return new WherePageable<TSource>(source, predicate);
        }
        /// <summary>
        /// Filters a <see cref="IPageable{TSource}"/> of values to remove null values.
        /// </summary>
        /// <typeparam name="TSource">The type of <see cref="IPageable{TSource}"/> returned in each enumeration.</typeparam>
        /// <param name="source">The source pageable.</param>
        /// <returns>A <see cref="IPageable{TSource}"/> that contains only non-null items from the input
        /// sequence.</returns>
        public static IPageable<TSource> ExceptNull<TSource>(
            [NotNull] this IPageable<TSource> source)
            where TSource : class
        {
            return new WherePageable<TSource>(source, x => x != null);
        }

        [SuppressTracing]
        private class WherePageable<TSource> : IPageable<TSource>
        {
            private readonly IPageable<TSource> _source;
            private readonly Func<TSource, bool> _predicate;

            public WherePageable(IPageable<TSource> source, Func<TSource, bool> predicate)
            {
                _source = source;
                _predicate = predicate;
            }


            public async Task<Page<TSource>> GetNextPageAsync(
                string continuationToken, [GreaterThan(0)] int count, AsyncOptions asyncOptions)
            {
                // The prefix is an offset into the raw items of the source page named by the
                // remainder, not into the matches. Re-reading that source page and skipping the
                // offset avoids testing or returning the same items twice.
                var (continuationPrefix, continuation) = ContinuationTokens.Split(continuationToken);

                var prefixIndex = ContinuationTokens.TokenToIndex(continuationPrefix);
                var lastItemIndex = 0;
                var items = new List<TSource>();

                while (true)
                {
                    // Only the number of matches still needed is requested. Filtered-out items can
                    // leave the page short, so the loop keeps going to the next source page.
                    var granularCount = count - items.Count;

                    var page = await _source.GetNextPageAsync(
                        continuation, granularCount, asyncOptions);

                    var sourceItems = page.Items.ToArray();
                    foreach (var sourceItem in sourceItems)
                    {
                        // Skipped positions are not tested against the predicate, because they
                        // were already handled on an earlier call.
                        if (prefixIndex == 0)
                        {
                            if (_predicate(sourceItem))
                                items.Add(sourceItem);
                        }
                        else
                            prefixIndex--;

                        lastItemIndex++;

                        // The page is full as soon as count matches have been collected. The
                        // offset then records how many raw items of this source page were
                        // consumed, whether they matched or not.
                        if (items.Count == count)
                        {
                            if (lastItemIndex == sourceItems.Length)
                            {
                                if (page.ContinuationToken == null)
                                    return new Page<TSource>(items);

                                continuation = page.ContinuationToken;
                                lastItemIndex = 0;
                            }

                            continuationPrefix = ContinuationTokens.IndexToToken(lastItemIndex);
                            return new Page<TSource>(items, ContinuationTokens.Join(continuationPrefix, continuation));
                        }
                    }

                    if (page.ContinuationToken == null)
                        return new Page<TSource>(items);

                    continuation = page.ContinuationToken;
                    lastItemIndex = 0;
                }
            }
        }

        /// <summary>
        /// Returns a new <see cref="IPageable{TSource}"/> containing the source items and the specified <paramref name="item"/>.
        /// </summary>
        /// <typeparam name="TSource">The type of <see cref="IPageable{TSource}"/>.</typeparam>
        /// <param name="source">The source pageable.</param>
        /// <param name="item">The item to append.</param>
        /// <returns>An <see cref="IPageable{TSource}"/> that contains the items the source pageable and the specified <paramref name="item"/>.</returns>
        public static IPageable<TSource> Append<TSource>(
            [NotNull] this IPageable<TSource> source,
            [NotNull] TSource item)
        {
            // The item is wrapped in an enumerable pageable, so it is returned after the source
            // ends, within the same paging scheme as the source.
            return new ConcatPageable<TSource>(source, Page(new[] { item }));
        }

        /// <summary>
        /// Returns a new <see cref="IPageable{TSource}"/> containing the source items and the specified <paramref name="items"/>.
        /// </summary>
        /// <typeparam name="TSource">The type of <see cref="IPageable{TSource}"/>.</typeparam>
        /// <param name="source">The source pageable.</param>
        /// <param name="items">The items to append.</param>
        /// <returns>An <see cref="IPageable{TSource}"/> that contains the items the source pageable and the specified <paramref name="items"/>.</returns>
        public static IPageable<TSource> Append<TSource>(
            [NotNull] this IPageable<TSource> source,
            [NotNull] IEnumerable<TSource> items)
        {
            return new ConcatPageable<TSource>(source, Page(items));
        }

        /// <summary>
        /// Returns a new <see cref="IPageable{TSource}"/> containing the sources and the <paramref name="second"/>.
        /// </summary>
        /// <typeparam name="TSource">The type of <see cref="IPageable{TSource}"/>.</typeparam>
        /// <param name="first">The first source pageable.</param>
        /// <param name="second">The second pageable to concatenate.</param>
        /// <returns>An <see cref="IPageable{TSource}"/> that contains the concatenated items from the two sources.</returns>
        public static IPageable<TSource> Concat<TSource>(
            [NotNull] this IPageable<TSource> first,
            [NotNull] IPageable<TSource> second)
        {
            return new ConcatPageable<TSource>(first, second);
        }

        /// <summary>
        /// Returns a new <see cref="IPageable{TSource}"/> containing the specified <paramref name="item"/> and the source items.
        /// </summary>
        /// <typeparam name="TSource">The type of <see cref="IPageable{TSource}"/>.</typeparam>
        /// <param name="source">The source pageable.</param>
        /// <param name="item">The item to prepend.</param>
        /// <returns>An <see cref="IPageable{TSource}"/> that contains the specified <paramref name="item"/> and the items of the source pageable.</returns>
        public static IPageable<TSource> Prepend<TSource>(
            [NotNull] this IPageable<TSource> source,
            [NotNull] TSource item)
        {
            return new ConcatPageable<TSource>(Page(new[] { item }), source);
        }

        /// <summary>
        /// Returns a new <see cref="IPageable{TSource}"/> containing the specified <paramref name="items"/> and the source items.
        /// </summary>
        /// <typeparam name="TSource">The type of <see cref="IPageable{TSource}"/>.</typeparam>
        /// <param name="source">The source pageable.</param>
        /// <param name="items">The items to prepend.</param>
        /// <returns>An <see cref="IPageable{TSource}"/> that contains the specified <paramref name="items"/> and the items of the source pageable.</returns>
        public static IPageable<TSource> Prepend<TSource>(
            [NotNull] this IPageable<TSource> source,
            [NotNull] IEnumerable<TSource> items)
        {
            return new ConcatPageable<TSource>(Page(items), source);
        }

        [SuppressTracing]
        private class ConcatPageable<TSource> : IPageable<TSource>
        {
            private readonly IPageable<TSource> _first;
            private readonly IPageable<TSource> _second;

            public ConcatPageable(IPageable<TSource> first, IPageable<TSource> second)
            {
                _first = first;
                _second = second;
            }


            /// <summary>
            /// The token is split into a prefix for the first source and a remainder for the
            /// second. A prefix of "&lt;eof&gt;" marks the first source as finished, so reading
            /// resumes in the second source; a null prefix starts the first source from its
            /// beginning.
            /// </summary>
            public async Task<Page<TSource>> GetNextPageAsync(
                string continuationToken, [GreaterThan(0)] int count, AsyncOptions asyncOptions)
            {
                var (continuationPrefix, continuation) = ContinuationTokens.Split(continuationToken);
                var items = new List<TSource>();

                if (continuationPrefix != "<eof>")
                {
                    while (true)
                    {
                        // Same rule for the first source: only the shortfall is requested, so
                        // items.Count can reach count but never pass it.
                        var granularCount = count - items.Count;

                        var page = await _first.GetNextPageAsync(
                            continuationPrefix, granularCount, asyncOptions);

                        items.AddRange(page.Items);
                        if (items.Count == count)
                            return new Page<TSource>(items, ContinuationTokens.Join(page.ContinuationToken ?? "<eof>", string.Empty));

                        if (page.ContinuationToken == null)
                            break;

                        continuationPrefix = page.ContinuationToken;
                    }
                }

                // An empty remainder is turned back into null so the second source is asked for
                // its first page instead of being handed an empty token.
                if (string.IsNullOrEmpty(continuation))
                    continuation = null;

                while (true)
                {
                    // Each request asks only for the items still missing, so a page never holds
                    // more than count items. For example, with count 10 and 7 items already taken
                    // from the first source, the second source is asked for 3.
                    var granularCount = count - items.Count;

                    var page = await _second.GetNextPageAsync(
                        continuation, granularCount, asyncOptions);

                    items.AddRange(page.Items);
                    // When the second source reports no further pages the combined pageable ends,
                    // even if this page is shorter than requested.
                    if (page.ContinuationToken == null)
                        return new Page<TSource>(items);

                    if (items.Count == count)
                        return new Page<TSource>(items, ContinuationTokens.Join("<eof>", page.ContinuationToken));

                    continuation = page.ContinuationToken;
                }
            }
        }


        /// <summary>
        /// Receives the token from the previous page, which is null for the first page, and the
        /// number of items wanted. A returned page with a null token marks the last page.
        /// </summary>
        public delegate Task<Page<TResult>> PagingDelegate<TResult>(
            string continuationToken, int count, AsyncOptions asyncOptions);

        /// <summary>
        /// Asynchronously performs all the operations in this <see cref="IPageable{TSource}"/> and
        /// determines if an item is in the result.
        /// </summary>
        /// <typeparam name="TSource">The type of <see cref="IPageable{TSource}"/>.</typeparam>
        /// <param name="source">The source pageable.</param>
        /// <param name="asyncOptions">The <see cref="AsyncOptions"/> used for all operations in this method.</param>
        /// <returns><c>true</c> if the source pageable contains any items; otherwise, <c>false</c>.</returns>
        public static Task<bool> AnyAsync<TSource>(
            [NotNull] this IPageable<TSource> source,
            AsyncOptions asyncOptions)
        {
            return IsEmptyAsync(source, asyncOptions).ToResult(x => !x);
        }

        /// <summary>
        /// Asynchronously performs all the operations in this <see cref="IPageable{TSource}"/> and
        /// determines if this pageable is empty or not returning a <see cref="Page{TSource}"/>.
        /// </summary>
        /// <typeparam name="TSource">The type of <see cref="IPageable{TSource}"/>.</typeparam>
        /// <param name="source">The source pageable.</param>
        /// <param name="asyncOptions">The <see cref="AsyncOptions"/> used for all operations in this method.</param>
        /// <returns><c>false</c> if the source pageable contains any items; otherwise, <c>true</c> if the pageable is empty.</returns>
        public static Task<bool> IsEmptyAsync<TSource>(
            [NotNull] this IPageable<TSource> source,
            AsyncOptions asyncOptions)
        {
            // A single item is requested, so only the first page is fetched. A source that returns
            // an empty first page with a token is reported as empty even if later pages hold
            // items.
            return source.GetNextPageAsync(null, 1, asyncOptions)
                         .ToResult(x => x.Items.IsEmpty());
        }

        /// <summary>
        /// Returns an enumerable of pages with the specified sequence of items. Each enumeration will attempt
        /// to retrieve pages of <see cref="DefaultPageCount"/> items.
        /// </summary>
        /// <param name="source">The source sequence.</param>
        /// <param name="asyncOptions">The <see cref="AsyncOptions"/> used for all operations in this method.</param>
        /// <typeparam name="TSource">The type of <see cref="IPageable{TSource}"/>.</typeparam>
        /// <exception cref="ArgumentNullException"><paramref name="source"/> is <c>null</c>.</exception>
        /// <returns>An enumerable of pages with the specified sequence of items.</returns>
        public static IAsyncEnumerable<Page<TSource>> AsPagesEnumerable<TSource>(
            [NotNull] this IPageable<TSource> source,
            AsyncOptions asyncOptions)
        {
            // Pages are fetched lazily, one per step of the enumeration. The last page, the one
            // with no token, is still yielded even if it holds no items.
            async IAsyncEnumerable<Page<TSource>> AsPagesEnumerable()
            {
                Page<TSource> page = null;
                while (true)
                {
                    page = await source.GetNextPageAsync(page?.ContinuationToken, DefaultPageCount, asyncOptions);

                    yield return page;

                    if (page.ContinuationToken == null)
                        break;
                }
            }


            return AsPagesEnumerable();
        }

        /// <summary>
        /// Returns an <see cref="IPageable{TSource}"/> that is the result of calling <see cref="AsPagesEnumerable{TSource}"/>
        /// on this pageable and then limiting the result to just one page.
        /// </summary>
        /// <param name="source">The source pageable.</param>
        /// <param name="asyncOptions">The <see cref="AsyncOptions"/> used for all operations in this method.</param>
        /// <typeparam name="TSource">The type of <see cref="IPageable{TSource}"/>.</typeparam>
        /// <exception cref="ArgumentNullException"><paramref name="source"/> is <c>null</c>.</exception>
        public static IPageable<Page<TSource>> AsPages<TSource>(
            [NotNull] this IPageable<TSource> source,
            AsyncOptions asyncOptions)
        {
            // The enumerable of pages is wrapped back into a pageable. Limit(1) makes every
            // request ask for one page, so each returned Page holds exactly one source page.
            return Page(source.AsPagesEnumerable(asyncOptions)).Limit(1);
        }

        /// <summary>
        /// Asynchronously performs the specified <paramref name="taskFunction"/> on each page in this pageable.
        /// </summary>
        /// <typeparam name="TSource">The type of <see cref="IPageable{TSource}"/>.</typeparam>
        /// <param name="source">The source pageable.</param>
        /// <param name="taskFunction">A function to be called on the items of the pageable.</param>
        /// <param name="asyncOptions">The <see cref="AsyncOptions"/> used for all operations in this method.</param>
        /// <exception cref="ArgumentNullException"><paramref name="source"/> is null or <paramref name="taskFunction"/> is <c>null</c>.</exception>
        /// <exception cref="ArgumentOutOfRangeException"><paramref name="asyncOptions"/> is <c>null</c>.</exception>
        /// <returns>A task representing the asynchronous operation.</returns>
        public static async Task ForEachPageAsync<TSource>(
            [NotNull] this IPageable<TSource> source,
            [NotNull] Func<Page<TSource>, Task> taskFunction,
            AsyncOptions asyncOptions)
        {
            Page<TSource> page = null;
            while (true)
            {
                // Each page is fully handled before the next one is requested, so page callbacks
                // never overlap.
                page = await source.GetNextPageAsync(page?.ContinuationToken, DefaultPageCount, asyncOptions);

                await taskFunction(page);

                if (page.ContinuationToken == null)
                    break;
            }
        }
        /// <summary>
        /// Asynchronously performs the specified <paramref name="action"/> on each page in this pageable.
        /// </summary>
        /// <typeparam name="TSource">The type of <see cref="IPageable{TSource}"/>.</typeparam>
        /// <param name="source">The source pageable.</param>
        /// <param name="action">An action performing on each page.</param>
        /// <param name="asyncOptions">The <see cref="AsyncOptions"/> used for all operations in this method.</param>
        /// <exception cref="ArgumentNullException"><paramref name="source"/> is null or <paramref name="action"/> is <c>null</c>.</exception>
        /// <exception cref="ArgumentOutOfRangeException"><paramref name="asyncOptions"/> is <c>null</c>.</exception>
        /// <returns>A task representing the asynchronous operation.</returns>
        public static async Task ForEachPageAsync<TSource>(
            [NotNull] this IPageable<TSource> source,
            [NotNull] Action<Page<TSource>> action,
            AsyncOptions asyncOptions)
        {
            Page<TSource> page = null;
            while (true)
            {
                page = await source.GetNextPageAsync(page?.ContinuationToken, DefaultPageCount, asyncOptions);

                action(page);

                if (page.ContinuationToken == null)
                    break;
            }
        }

        /// <summary>
        /// Asynchronously performs the specified <paramref name="taskFunction"/> on each item in this pageable.
        /// </summary>
        /// <typeparam name="TSource">The type of <see cref="IPageable{TSource}"/>.</typeparam>
        /// <param name="source">The source pageable.</param>
        /// <param name="taskFunction">A function to run for each item in this pageable.</param>
        /// <param name="asyncOptions">The <see cref="AsyncOptions"/> used for all operations in this method.</param>
        /// <returns>A task representing the asynchronous for each operation.</returns>
        public static Task ForEachAsync<TSource>(
            [NotNull] this IPageable<TSource> source,
            [NotNull] Func<TSource, Task> taskFunction,
            AsyncOptions asyncOptions)
        {
            return source.ForEachPageAsync(
                x => x.ForEachAsync(taskFunction, asyncOptions),
                asyncOptions);
        }
        /// <summary>
        /// Asynchronously performs the specified <paramref name="action"/> on each item in this pageable.
        /// </summary>
        /// <typeparam name="TSource">The type of <see cref="IPageable{TSource}"/>.</typeparam>
        /// <param name="source">The source pageable.</param>
        /// <param name="action">An action performed for each item in this pageable.</param>
        /// <param name="asyncOptions">The <see cref="AsyncOptions"/> used for all operations in this method.</param>
        /// <returns>A task representing the asynchronous for each operation.</returns>
        public static Task ForEachAsync<TSource>(
            [NotNull] this IPageable<TSource> source,
            [NotNull] Action<TSource> action,
            AsyncOptions asyncOptions)
        {
            return source.ForEachPageAsync(
                x => x.ForEach(action),
                asyncOptions);
        }

        /// <summary>
        /// Asynchronously performs all the operations in this <see cref="IPageable{TSource}"/> and
        /// converts it into an array of items as a <see cref="Task{TResult}"/>, that when completed, has the results.
        /// </summary>
        /// <remarks>Be careful using this method to force all the operations, this could have significant performance impact.
        /// Only use this method when all the items of the pageable will fit within memory.</remarks>
        /// <typeparam name="TSource">The type of <see cref="IPageable{TSource}"/>.</typeparam>
        /// <param name="source">The source pageable.</param>
        /// <param name="asyncOptions">The <see cref="AsyncOptions"/> used for all operations in this method.</param>
        /// <returns>An array with all of the items in this pageable.</returns>
        public static Task<TSource[]> ToArrayAsync<TSource>(
            [NotNull] this IPageable<TSource> source,
            AsyncOptions asyncOptions)
        {
            return ToListAsync(source, asyncOptions).ToResult(x => x.ToArray());
        }

        /// <summary>
        /// Asynchronously performs all the operations in this <see cref="IPageable{TSource}"/> and
        /// converts it into a <see cref="List{TSource}"/> as a <see cref="Task{TResult}"/>, that when completed, has the results.
        /// </summary>
        /// <remarks>Be careful using this method to force all the operations, this could have significant performance impact.
        /// Only use this method when all the items of the pageable will fit within memory.</remarks>
        /// <typeparam name="TSource">The type of <see cref="IPageable{TSource}"/>.</typeparam>
        /// <param name="source">The source pageable.</param>
        /// <param name="asyncOptions">The <see cref="AsyncOptions"/> used for all operations in this method.</param>
        /// <returns>A list with all of the items in this pageable.</returns>
        public static async Task<List<TSource>> ToListAsync<TSource>(
            [NotNull] this IPageable<TSource> source,
            AsyncOptions asyncOptions)
        {
            var result = new List<TSource>();
            Page<TSource> page = null;
            while (true)
            {
                // Pages are read until the token is null, so every item is held in memory at once.
                page = await source.GetNextPageAsync(page?.ContinuationToken, DefaultPageCount, asyncOptions);

                result.AddRange(page.Items);

                if (page.ContinuationToken == null)
                    break;
            }

            return result;
        }

        /// <summary>
        /// Asynchronously performs all the operations in this <see cref="IPageable{TSource}"/> and
        /// returns the first or default item in the pageable.
        /// </summary>
        /// <typeparam name="TSource">The type of <see cref="IPageable{TSource}"/>.</typeparam>
        /// <param name="source">The source pageable.</param>
        /// <param name="asyncOptions">The <see cref="AsyncOptions"/> used for all operations in this method.</param>
        /// <returns>The first item in the pageable or the default value if the pageable is empty.</returns>
        public static async Task<TSource> FirstOrDefaultAsync<TSource>(
            [NotNull] this IPageable<TSource> source,
            AsyncOptions asyncOptions)
        {
            // Limit(1) makes each request ask for one item, so only as much of the source as
            // needed is fetched before the first item is found.
            return await source.Limit(1).AsEnumerable(asyncOptions).FirstOrDefaultAsync(asyncOptions.CancellationToken);
        }
        /// <summary>
        /// Asynchronously performs all the operations in this <see cref="IPageable{TSource}"/> and
        /// returns the first or default item in the pageable that meets the specified <paramref name="predicate"/>.
        /// </summary>
        /// <typeparam name="TSource">The type of <see cref="IPageable{TSource}"/>.</typeparam>
        /// <param name="source">The source pageable.</param>
        /// <param name="predicate">A function to use to match the item being retrieved.</param>
        /// <param name="asyncOptions">The <see cref="AsyncOptions"/> used for all operations in this method.</param>
        /// <returns>The first item in the pageable well the default value if the pageable is empty.</returns>
        public static async Task<TSource> FirstOrDefaultAsync<TSource>(
            [NotNull] this IPageable<TSource> source,
            [NotNull] Func<TSource, bool> predicate,
            AsyncOptions asyncOptions)
        {
            // With a predicate the pages are still requested one item at a time. Finding a match
            // far into the source therefore takes one call per item scanned.
            return await source.Limit(1).AsEnumerable(asyncOptions).FirstOrDefaultAsync(predicate, asyncOptions.CancellationToken);
        }

        /// <summary>
        /// Asynchronously performs all the operations in this pageable and retrieves the first
        /// item in this pageable.
        /// </summary>
        /// <typeparam name="TSource">The type of <see cref="IPageable{TSource}"/>.</typeparam>
        /// <param name="source">The source pageable.</param>
        /// <param name="asyncOptions">The <see cref="AsyncOptions"/> used for all operations in this method.</param>
        /// <exception cref="NoItemsException">This pageable does not have an item.</exception>
        /// <returns>The first item in the pageable.</returns>
        public static async Task<TSource> FirstAsync<TSource>(
            [NotNull] this IPageable<TSource> source,
            AsyncOptions asyncOptions)
        {
            return await source.Limit(1).AsEnumerable(asyncOptions).FirstAsync(asyncOptions.CancellationToken);
        }

        /// <summary>
        /// Asynchronously performs all the operations in this pageable and retrieves the first
        /// item that meets the specified <paramref name="predicate"/>.
        /// </summary>
        /// <typeparam name="TSource">The type of <see cref="IPageable{TSource}"/>.</typeparam>
        /// <param name="source">The source pageable.</param>
        /// <param name="predicate">A function to use to match the item.</param>
        /// <param name="asyncOptions">The <see cref="AsyncOptions"/> used for all operations in this method.</param>
        /// <exception cref="NoItemsException">This pageable does not have an item.</exception>
        /// <returns>The first item in the pageable.</returns>
        public static async Task<TSource> FirstAsync<TSource>(
            [NotNull] this IPageable<TSource> source,
            [NotNull] Func<TSource, bool> predicate,
            AsyncOptions asyncOptions)
        {
            return await source.Limit(1).AsEnumerable(asyncOptions).FirstAsync(predicate, asyncOptions.CancellationToken);
        }
    }
}
