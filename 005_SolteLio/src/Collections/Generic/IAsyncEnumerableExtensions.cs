using System.Collections.Generic;
using System.Runtime.CompilerServices;
using PostSharp.Patterns.Contracts;

namespace SolteLio.Collections.Generic
{
	/// <summary>
	/// Extensions over asynchronous sequences. Neither method starts enumerating until the result
	/// is enumerated itself.
	/// </summary>
	public static class IAsyncEnumerableExtensions
	{
		/// <summary>
		///     Converts a <see cref="IAsyncEnumerable{T}" /> instance into a <see cref="IPageable{T}" /> object instance.
		/// </summary>
		/// <typeparam name="T">The type of the object to be enumerated.</typeparam>
		/// <param name="source">A <see cref="IAsyncEnumerable{T}" /> instance to convert.</param>
		/// <returns>
		///     The <see cref="IAsyncEnumerable{T}" /> instance as a <see cref="IPageable{T}" /> object
		///     instance.
		/// </returns>
		public static IPageable<T> ToPageable<T>([NotNull] this IAsyncEnumerable<T> source)
		{
			return Pageable.Page(source);
		}

		/// <summary>
		///     Returns an enumerable that will associate an index with each value of a collection.
		/// </summary>
		/// <typeparam name="T">The type of <see cref="CollectionElement{T}" /> to index.</typeparam>
		/// <param name="source">The sequence of <see cref="CollectionElement{T}" /> to index.</param>
		/// <returns>An enumerable sequence that contains a <see cref="CollectionElement{T}" />.</returns>
		public static async IAsyncEnumerable<CollectionElement<T>> WithIndex<T>(
			[NotNull] this IAsyncEnumerable<T> source)
		{
			// Indices are zero-based, so the first element gets 0, the second 1, and so on. Each
			// enumeration of the result starts again at 0.
			int index = 0;

			// Because of await using, the enumerator is disposed even when the consumer stops
			// early or an exception escapes the loop.
			await using var iterator = source.GetAsyncEnumerator();
			while (await iterator.MoveNextAsync())
			{
				// The post-increment hands out the current index before advancing it. An empty
				// source yields nothing.
				yield return new CollectionElement<T>(index++, iterator.Current);
			}
		}
	}
}
