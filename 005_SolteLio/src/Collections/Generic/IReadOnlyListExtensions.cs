/*
 * Returns the index of the first element equal to the item under the default comparer, or -1 when
 * none matches.
 */
namespace SolteLio.Collections.Generic
{
	using System;
	using System.Collections.Generic;
	using PostSharp.Patterns.Contracts;

	public static class IReadOnlyListExtensions
	{
		public static int IndexOf<T>([NotNull] this IReadOnlyList<T> source, T item)
		{
			var i = 0;
			foreach (var element in source)
			{
				if (EqualityComparer<T>.Default.Equals(item, element))
				{
					return i;
				}

				++i;
			}

			return -1;
		}
	}
}
