/*
 * Compare returns null instead of 0, so comparisons can be chained with ??. The ordering helpers
 * treat the same reference as equal and put null below any non-null value before they hand off to
 * CompareMembersTo.
 */
namespace SolteLio
{
	using System.Collections.Generic;

	using PostSharp.Patterns.Contracts;

	public static class Comparable
	{
		public static int? Compare<T>(this T x, T y) => Compare(x, y, Comparer<T>.Default);

		public static int? Compare<T>(T x, T y, [NotNull] IComparer<T> comparer)
		{
			var value = comparer.Compare(x, y);
			// For example, x.Compare(y) ?? a.Compare(b) reaches the second comparison only when
			// the first is a tie.
			return value == 0 ? default(int?) : value;
		}

		public static int CompareTo<T>(T left, T right) where T: IComparableEx<T>
		{
			if (ReferenceEquals(left, right)) return 0;
			if (right == null) return +1;
			if (left == null) return -1;
			return left.CompareMembersTo(right);
		}

		public static bool GreaterThan<T>(T left, T right) where T: IComparableEx<T>
		{
			if (ReferenceEquals(left, right)) return false;
			if (right == null) return true;
			if (left == null) return false;
			return left.CompareMembersTo(right) > 0;
		}

		/// <summary>
		/// Derived by negation: with a null left and a non-null right, LessThan is true, so this
		/// returns false; two nulls give true.
		/// </summary>
		public static bool GreaterThanOrEqualTo<T>(T left, T right) where T: IComparableEx<T> => !LessThan(left, right);

		public static bool LessThan<T>(T left, T right) where T: IComparableEx<T>
		{
			if (ReferenceEquals(left, right)) return false;
			if (right == null) return false;
			if (left == null) return true;
			return left.CompareMembersTo(right) < 0;
		}

		public static bool LessThanOrEqualTo<T>(T left, T right) where T: IComparableEx<T> => !GreaterThan(left, right);
	}
}
