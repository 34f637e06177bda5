/*
 * Extension methods that add, clone, search and remove list items. The search helpers scan from
 * the front and stop at the first match, and the removal helpers either hand off to List<T> or
 * work through IList<T> directly.
 */
namespace SolteLio.Collections.Generic
{
	using System;
	using System.Collections.Generic;
	using System.Linq;
	using SolteLio.Linq;
	using PostSharp.Patterns.Contracts;

	public static class IListExtensions
	{
		public static void AddRange<T>(
			[NotNull] this IList<T> list, [NotNull] IEnumerable<T> items)
		{
			items.ForEach(list.Add);
		}

		public static List<T> DeepClone<T>([NotNull] this List<T> list)
			where T : IDeepCloneable<T>
		{
			return new List<T>(list.Select((x => x.DeepClone())));
		}

		public static List<T> DeepClone<T>(
			[NotNull] this List<T> list, [NotNull] Func<T, T> deepCloningFunction)
		{
			return new List<T>(list.Select(deepCloningFunction));
		}

		public static T Find<T>([NotNull] this IList<T> list, [NotNull] Predicate<T> match)
		{
			foreach (var item in list)
			{
				if (match(item))
				{
					return item;
				}
			}

			// A miss returns default(T), so a null or zero result cannot tell a miss from a
			// matching default item; TryFind reports the difference.
			return default(T);
		}

		public static int RemoveAll<T>([NotNull] this IList<T> list, [NotNull] Predicate<T> predicate)
		{
			var concreteList = list as List<T>;
			if (concreteList != null)
			{
				return concreteList.RemoveAll(predicate);
			}

			// Matches are copied out first so the list is not changed while Where is still
			// enumerating it.
			var itemsToRemove = list.Where(x => predicate(x)).ToList();
			return list.RemoveRange(itemsToRemove);
		}

		public static int RemoveRange<T>(
			[NotNull] this IList<T> list,
			[NotNull] IEnumerable<T> items)
		{
			// Count runs Remove once for each item and counts only the items that were found; each
			// call removes one occurrence.
			return items.Count(list.Remove);
		}

		public static int RemoveRange<T>(
			[NotNull] this IList<T> list,
			[GreaterThanOrEqualTo(0)] int index,
			[GreaterThanOrEqualTo(0)] int count)
		{
			Validate.Argument.IsLessThan("index", index, list.Count);
			Validate.Argument.IsLessThanOrEqualTo("count", index + count, list.Count);

			// With Count 10, index 2 and count 3, five items shift from positions 5..9 down to
			// 2..6, and then three are removed from the end.
			var shiftItemCount = (list.Count - (index + count));
			for (var i = 0; i < shiftItemCount; ++i)
			{
				list[index + i] = list[index + i + count];
			}

			var removeItemCount = count;
			for (var i = 0; i < removeItemCount; ++i)
			{
				list.RemoveAt(list.Count - 1);
			}

			return count;
		}

		public static bool TryFind<T>([NotNull] this IList<T> list, [NotNull] Predicate<T> match, out T item)
		{
			foreach (var localItem in list)
			{
				if (match(localItem))
				{
					item = localItem;
					return true;
				}
			}

			item = default(T);
			return false;
		}

		public static bool TryRemove<T>([NotNull] this IList<T> list, [NotNull] Predicate<T> match, out T item)
		{
			for (var i = 0; i < list.Count; ++i)
			{
				var localItem = list[i];
				if (match(localItem))
				{
					item = localItem;
					list.RemoveAt(i);
					return true;
				}
			}

			item = default(T);
			return false;
		}
	}
}
