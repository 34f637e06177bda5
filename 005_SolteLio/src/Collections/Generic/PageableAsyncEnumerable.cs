/*
 * Turns a page-by-page source into one flat async sequence. PageableAsyncEnumerable holds the
 * source and a default cancellation token. Each GetAsyncEnumerator call creates a separate
 * PageableEnumerator with its own page state. MoveNextAsync walks the items of the current page.
 * When a page runs out, it requests the next page using the last continuation token. A page whose
 * token is null ends the sequence once its items are used up.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using SolteLio.Threading.Tasks;
using PostSharp.Patterns.Contracts;

namespace SolteLio.Collections.Generic
{
    public class PageableAsyncEnumerable<T> : IAsyncEnumerable<T>
    {
        private readonly CancellationToken _cancellationToken;
        private readonly IPageable<T> _pageable;

        public PageableAsyncEnumerable([NotNull] IPageable<T> pageable, CancellationToken cancellationToken)
        {
            _pageable = pageable;
            _cancellationToken = cancellationToken;
        }

        public IAsyncEnumerator<T> GetAsyncEnumerator(CancellationToken cancellationToken = default)
        {
            // A token passed when enumerating replaces the one given at construction.
            // CancellationToken.None (the default) falls back to the constructor's token.
            return new PageableEnumerator(_pageable, cancellationToken == CancellationToken.None ? _cancellationToken : cancellationToken);
        }

        private class PageableEnumerator : IAsyncEnumerator<T>
        {
            private readonly CancellationToken _cancellationToken;
            private readonly IPageable<T> _pageable;
            private volatile Page<T> _currentPage;
            private volatile IEnumerator<T> _currentPageEnumerator;

            public PageableEnumerator(IPageable<T> pageable, CancellationToken cancellationToken)
            {
                _pageable = pageable;
                _cancellationToken = cancellationToken;
            }

            public ValueTask DisposeAsync()
            {
                // Disposes the current page enumerator if there is one; the using statement skips
                // null, so disposing before any MoveNextAsync call is harmless.
                using (_currentPageEnumerator)
                {
                }

                return new ValueTask(Task.CompletedTask);
            }

            public async ValueTask<bool> MoveNextAsync()
            {
                // A null enumerator means no page has been fetched yet. A false MoveNext means the
                // current page is used up.
                if (_currentPageEnumerator == null || !_currentPageEnumerator.MoveNext())
                {
                    // Break out if the page doesn't have a continuation token
                    if (_currentPage != null && _currentPage.ContinuationToken == null)
                        return false;

                    // On the first call _currentPage is null, so a null continuation token is
                    // sent. Each request asks for 1000 as its second argument.
                    _currentPage = await _pageable.GetNextPageAsync(_currentPage?.ContinuationToken, 1000, new AsyncOptions(_cancellationToken));
                    // The previous page's enumerator is released before being replaced.
                    _currentPageEnumerator?.Dispose();
                    _currentPageEnumerator = _currentPage.Items.GetEnumerator();
                    // An empty page moves on to the next page while it carries a continuation token.
                    return _currentPageEnumerator.MoveNext() || await MoveNextAsync();
                }

                return true;
            }

            public T Current
            {
                get
                {
                    // Reading Current before the first MoveNextAsync throws rather than returning
                    // a default value.
                    if (_currentPageEnumerator == null)
                        throw new NotSupportedException();

                    return _currentPageEnumerator.Current;
                }
            }
        }
    }
}
