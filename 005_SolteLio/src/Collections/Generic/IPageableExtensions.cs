/*
 * Extension methods that wrap an IPageable<T> in a PageableAsyncEnumerable<T>, taking the
 * cancellation token either directly or from AsyncOptions.
 */
using System.Collections.Generic;
using System.Threading;
using SolteLio.Threading.Tasks;
using PostSharp.Patterns.Contracts;

namespace SolteLio.Collections.Generic
{
    public static class IPageableExtensions
    {
        /// <summary>
        /// Only the token is taken from asyncOptions; nothing else in it reaches the enumerable.
        /// </summary>
        public static IAsyncEnumerable<T> AsEnumerable<T>([NotNull] this IPageable<T> pageable, AsyncOptions asyncOptions)
        {
            return new PageableAsyncEnumerable<T>(pageable, asyncOptions.CancellationToken);
        }

        public static IAsyncEnumerable<T> AsEnumerable<T>([NotNull] this IPageable<T> pageable, CancellationToken cancellationToken)
        {
            return new PageableAsyncEnumerable<T>(pageable, cancellationToken);
        }
    }
}
