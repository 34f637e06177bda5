namespace SolteLio.Collections.Generic
{
	using System;
	using System.Collections.Generic;
	using System.Linq;
	using System.Text;
	using PostSharp.Patterns.Contracts;

	#region Sub Classes

	public enum ListDiffActionType
	{
		Update,
		Add,
		Remove
	}

	public struct ListDiffAction<S, D>
	{
		public ListDiffActionType ActionType;
		public S SourceItem;
		public D DestinationItem;

		public ListDiffAction(ListDiffActionType type, S source, D dest)
		{
			ActionType = type;
			SourceItem = source;
			DestinationItem = dest;
		}

		public override string ToString()
		{
			return $"{ActionType} {SourceItem} {DestinationItem}";
		}
	}

	#endregion

	/// <summary>
	/// Computes the fewest Add and Remove actions that turn source into destination. Matching
	/// pairs, found as a longest common subsequence, become Update actions.
	/// </summary>
	public class ListDiff<S, D>
	{
		#region Constructor / Initialization

		public ListDiff(IEnumerable<S> source, IEnumerable<D> destination)
			: this(source, destination, (a, b) => a.Equals(b))
		{
		}

		public ListDiff(IEnumerable<S> source, IEnumerable<D> destination, Func<S, D, bool> match)
		{
			if (source == null)
				throw new ArgumentNullException("source");

			if (destination == null)
				throw new ArgumentNullException("destination");

			if (match == null)
				throw new ArgumentNullException("match");

			// Indexed access is needed, so a sequence that is not an IList is copied into an array
			// once.
			var se = source as IList<S> ?? source.ToArray();
			var de = destination as IList<D> ?? destination.ToArray();


			Actions = new List<ListDiffAction<S, D>>();

			int m = se.Count;
			int n = de.Count;

			// c[i, j] is the length of the common subsequence of the first i source items and the
			// first j destination items. Row 0 and column 0 stay 0. Memory grows as (m+1)*(n+1).
			int[,] c = new int[m + 1, n + 1];
			for (int i = 1; i <= m; i++)
			{
				for (int j = 1; j <= n; j++)
				{
					if (match(se[i - 1], de[j - 1]))
					{
						c[i, j] = c[i - 1, j - 1] + 1;
					}
					else
					{
						c[i, j] = Math.Max(c[i, j - 1], c[i - 1, j]);
					}
				}
			}

			// Only the Add and Remove branches clear this flag. It stays true when every item
			// matched.
			ContainsOnlyUpdates = true;
			GenDiff(c, se, de, m, n, match);
		}

		#endregion

		#region Properties

		public List<ListDiffAction<S, D>> Actions { get; private set; }

		public bool ContainsOnlyUpdates { get; private set; }

		#endregion

		#region Private Methods

		/// <summary>
		/// Walks back from (i, j). Each action is added after its recursive call, so Actions ends
		/// up in forward order. Recursion depth can reach m+n. For example, source [a,b] and
		/// destination [b,c] give Remove a, Update b/b, Add c.
		/// </summary>
		private void GenDiff(int[,] c, IList<S> x, IList<D> y, int i, int j, Func<S, D, bool> match)
		{
			// If at start, do nothing.
			if (i > 0 && j > 0 && match(x[i - 1], y[j - 1]))
			{
				GenDiff(c, x, y, i - 1, j - 1, match);
				Actions.Add(new ListDiffAction<S, D>(ListDiffActionType.Update, x[i - 1], y[j - 1]));
			}
			else if (j > 0 && (i == 0 || c[i, j - 1] >= c[i - 1, j]))
			{
				GenDiff(c, x, y, i, j - 1, match);
				ContainsOnlyUpdates = false;
				Actions.Add(new ListDiffAction<S, D>(ListDiffActionType.Add, default(S), y[j - 1]));
			}
			else if (i > 0 && (j == 0 || c[i, j - 1] < c[i - 1, j]))
			{
				GenDiff(c, x, y, i - 1, j, match);
				ContainsOnlyUpdates = false;
				Actions.Add(new ListDiffAction<S, D>(ListDiffActionType.Remove, x[i - 1], default(D)));
			}
		}

		#endregion

		public override string ToString()
		{
			StringBuilder sb = new StringBuilder();
			foreach (var action in Actions)
			{
				if (action.ActionType == ListDiffActionType.Update)
				{
					sb.Append(Convert.ToString(action.SourceItem));
				}
				else if (action.ActionType == ListDiffActionType.Add)
				{
					sb.Append("+(");
					sb.Append(Convert.ToString(action.DestinationItem));
					sb.Append(")");
				}
				else if (action.ActionType == ListDiffActionType.Remove)
				{
					sb.Append("-(");
					sb.Append(Convert.ToString(action.SourceItem));
					sb.Append(")");
				}
			}

			return sb.ToString();
		}
	}


	/// <summary>
	/// Applies a ListDiff to a list in place. Matched items are updated rather than replaced.
	/// </summary>
	public static class ListDiffingExtensions
	{
		#region Matching

		/// <summary>
		/// Replaces an IList to be of a certain size and for its contents to match an IEnumerable
		/// This implementation uses a property setter.
		/// </summary>
		/// <typeparam name="TBound">The type of data in the list we are updating</typeparam>
		/// <typeparam name="TSource">The type of data in the list we are pulling from</typeparam>
		/// <param name="boundList">The list being updated</param>
		/// <param name="match">The match function.  If the changes need to always update, return false. 
		/// If the changes need to diff, compare guids of source and destination.</param>
		public static void Update<TBound, TSource>(
			[NotNull] this IList<TBound> boundList,
			[NotNull] IList<TSource> source,
			[NotNull] Func<TBound, TSource, bool> match,
			[NotNull] Action<TBound, TSource> propertySetter) where TBound : new()
		{
			// New items are built with the parameterless constructor and then filled in by the
			// same propertySetter used for updates.
			boundList.Update(source, match, propertySetter, (x) =>
			{
				var result = new TBound();
				propertySetter(result, x);
				return result;
			});
		}

		/// <summary>
		/// Replaces an IList to be of a certain size and for its contents to match an IEnumerable.
		/// This implemenation uses a factory function.
		/// </summary>
		public static void Update<TBound, TSource>(
			[NotNull] this IList<TBound> boundList,
			[NotNull] IList<TSource> source,
			[NotNull] Func<TBound, TSource, bool> match,
			[NotNull] Action<TBound, TSource> propertySetter,
			[NotNull] Func<TSource, TBound> factory)
		{
			var diff = new ListDiff<TBound, TSource>(boundList, source, match);
			// insertIndex is the position in boundList that the current action refers to.
			var insertIndex = 0;
			foreach (var action in diff.Actions)
			{
				if (action.ActionType == ListDiffActionType.Add)
				{
					var item = factory(action.DestinationItem);
					boundList.Insert(insertIndex, item);
					++insertIndex;
				}
				else if (action.ActionType == ListDiffActionType.Remove)
				{
					// The index does not advance here, because the next item shifts into this
					// slot.
					boundList.RemoveAt(insertIndex);
				}
				else
				{
					propertySetter(action.SourceItem, action.DestinationItem);
					++insertIndex;
				}
			}
		}

		#endregion
	}
}
