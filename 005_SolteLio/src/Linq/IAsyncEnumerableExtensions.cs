/*
 * Adapts asynchronous sequences to an options object and adds flattening and null filtering. The
 * option-taking methods only unwrap the cancellation token and pass it to the token-taking
 * overloads, while the iterator methods yield items lazily as the source is awaited.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Threading.Tasks;
using SolteLio.Threading.Tasks;
using PostSharp.Patterns.Contracts;

namespace SolteLio.Linq
{
    public static class IAsyncEnumerableExtensions
    {
        public static ValueTask<TSource[]> ToArrayAsync<TSource>([NotNull] this IAsyncEnumerable<TSource> source,
            AsyncOptions asyncOptions)
        {
            return source.ToArrayAsync(asyncOptions.CancellationToken);
        }

        public static ValueTask<List<TSource>> ToListAsync<TSource>([NotNull] this IAsyncEnumerable<TSource> source,
            AsyncOptions asyncOptions)
        {
            return source.ToListAsync(asyncOptions.CancellationToken);
        }

        public static async ValueTask<bool> IsEmptyAsync<TSource>([NotNull] this IAsyncEnumerable<TSource> source,
            AsyncOptions asyncOptions)
        {
            // Negates the any-element check, so an empty sequence gives true.
            return !await source.AnyAsync(asyncOptions.CancellationToken);
        }

        public static async IAsyncEnumerable<TResult> SelectMany<TSource, TResult>(
            [NotNull] this IAsyncEnumerable<TSource> source, [NotNull] Func<TSource, IEnumerable<TResult>> selector)
        {
            await foreach (var item in source)
            {
                // Each item's inner sequence is yielded in full before the next source item is
                // awaited; an empty inner sequence adds nothing.
                foreach (var x in selector(item))
                    yield return x;
            }
        }

        public static async IAsyncEnumerable<TResult> ExceptNull<TResult>([NotNull] this IAsyncEnumerable<TResult> source)
        {
            await foreach (var item in source)
            {
                // For a non-nullable value type this test is always true, so every item passes.
                if (item != null)
                    yield return item;
            }
        }
    }
}
