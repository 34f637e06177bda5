/*
 * Extension methods over sequences: one wraps a sequence as a pageable source, and the other pairs
 * each item with its zero-based position.
 */
namespace SolteLio.Collections.Generic
{
	using System.Collections.Generic;
	using PostSharp.Patterns.Contracts;

	public static class IEnumerableExtensions
	{
		public static IPageable<T> ToPageable<T>([NotNull] this IEnumerable<T> source)
		{
			return Pageable.Page(source);
		}

		public static IEnumerable<CollectionElement<T>> WithIndex<T>(
			[NotNull] this IEnumerable<T> source)
		{
			// Post-increment gives the first item index 0.
			var index = 0;

			foreach (var item in source)
			{
				yield return new CollectionElement<T>(index++, item);
			}
		}
	}
}
