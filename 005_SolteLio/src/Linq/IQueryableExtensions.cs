/*
 * Removes duplicates from a query by comparing only the member chosen by selector, through an
 * equality comparer built by EqualityComparers.CompareMember.
 */
using System;
using System.Linq;
using PostSharp.Patterns.Contracts;

namespace SolteLio.Linq
{
    public static class IQueryableExtensions
    {
        public static IQueryable<TSource> Distinct<TSource, TMember>(
            [NotNull] this IQueryable<TSource> source,
            Func<TSource, TMember> selector
        )
        {
            return source.Distinct(SolteLio.Collections.Generic.EqualityComparers.CompareMember<TSource, TMember>(selector));
        }
    }
}
