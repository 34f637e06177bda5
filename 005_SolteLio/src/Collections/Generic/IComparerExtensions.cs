using System.Collections;
using System.Collections.Generic;
using PostSharp.Patterns.Contracts;

namespace SolteLio.Collections.Generic
{
	/// <summary>
	///     Offers extended functionality for <see cref="IComparer{T}" /> instances.
	/// </summary>
	public static class IComparerExtensions
	{
		/// <summary>
		///     Determines whether or not a value is greater than a reference value.
		/// </summary>
		/// <typeparam name="T">The type of value to examine.</typeparam>
		/// <param name="comparer">The <see cref="IComparer{T}" /> instance.</param>
		/// <param name="value">The value to examine.</param>
		/// <param name="referenceValue">The reference value.</param>
		/// <returns><see langword="true" /> if <paramref name="value" /> is greater than <paramref name="referenceValue" />, <see langword="false" /> if not.</returns>
		public static bool IsGreaterThan<T>([NotNull] this IComparer<T> comparer, T value, T referenceValue)
		{
			return comparer.Compare(value, referenceValue) > 0;
		}

		/// <summary>
		///     Determines whether or not a value is greater than, or equal to, a reference value.
		/// </summary>
		/// <typeparam name="T">The type of value to examine.</typeparam>
		/// <param name="comparer">The <see cref="IComparer{T}" /> instance.</param>
		/// <param name="value">The value to examine.</param>
		/// <param name="referenceValue">The reference value.</param>
		/// <returns><see langword="true" /> if <paramref name="value" /> is greater than or equal to <paramref name="referenceValue" />, <see langword="false" /> if not.</returns>
		public static bool IsGreaterThanOrEqualTo<T>(
			[NotNull] this IComparer<T> comparer,
			T value,
			T referenceValue)
		{
			return comparer.Compare(value, referenceValue) >= 0;
		}

		/// <summary>
		///     Determines whether or not a value is inside a pair of exclusive bounds.
		/// </summary>
		/// <typeparam name="T">The type of value to examine.</typeparam>
		/// <param name="comparer">The <see cref="IComparer{T}" /> instance.</param>
		/// <param name="value">The value to examine.</param>
		/// <param name="referenceValue1">The first reference value.</param>
		/// <param name="referenceValue2">The second reference value.</param>
		/// <returns><see langword="true" /> if <paramref name="value" /> is inside exclusive range of the reference values, <see langword="false" /> if not.</returns>
		public static bool IsInsideExclusiveBounds<T>(
			[NotNull] this IComparer<T> comparer,
			T value,
			T referenceValue1,
			T referenceValue2)
		{
			// The two reference values may come in either order. For example, 5 and 1 become lower
			// 1 and upper 5, so callers need not sort them first.
			T lowerBound;
			T upperBound;

			// When both reference values compare equal, the else branch picks referenceValue2 as
			// the lower bound. The bounds are then identical, so no value is strictly inside them.
			if (comparer.Compare(referenceValue1, referenceValue2) < 0)
			{
				lowerBound = referenceValue1;
				upperBound = referenceValue2;
			}
			else
			{
				lowerBound = referenceValue2;
				upperBound = referenceValue1;
			}

			// Both comparisons are strict, so a value equal to either bound is not inside. With
			// bounds 1 and 5, the value 1 gives false and 3 gives true.
			return comparer.Compare(value, lowerBound) > 0 && comparer.Compare(value, upperBound) < 0;
		}

		/// <summary>
		///     Determines whether or not a value is inside a pair of inclusive bounds.
		/// </summary>
		/// <typeparam name="T">The type of value to examine.</typeparam>
		/// <param name="comparer">The <see cref="IComparer{T}" /> instance.</param>
		/// <param name="value">The value to examine.</param>
		/// <param name="referenceValue1">The first reference value.</param>
		/// <param name="referenceValue2">The second reference value.</param>
		/// <returns><see langword="true" /> if <paramref name="value" /> is inside inclusive range of the reference values, <see langword="false" /> if not.</returns>
		public static bool IsInsideInclusiveBounds<T>(
			[NotNull] this IComparer<T> comparer,
			T value,
			T referenceValue1,
			T referenceValue2)
		{
			T lowerBound;
			T upperBound;

			// This orders the bounds the same way as the exclusive variant. Equal reference values
			// make a one-point range that only that value falls inside.
			if (comparer.Compare(referenceValue1, referenceValue2) < 0)
			{
				lowerBound = referenceValue1;
				upperBound = referenceValue2;
			}
			else
			{
				lowerBound = referenceValue2;
				upperBound = referenceValue1;
			}

			// A value equal to either bound counts as inside. With bounds 1 and 5, both 1 and 5
			// give true.
			return comparer.Compare(value, lowerBound) >= 0 && comparer.Compare(value, upperBound) <= 0;
		}

		/// <summary>
		///     Determines whether or not a value is less than a reference value.
		/// </summary>
		/// <typeparam name="T">The type of value to examine.</typeparam>
		/// <param name="comparer">The <see cref="IComparer{T}" /> instance.</param>
		/// <param name="value">The value to examine.</param>
		/// <param name="referenceValue">The reference value.</param>
		/// <returns><see langword="true" /> if <paramref name="value" /> is less than <paramref name="referenceValue" />, <see langword="false" /> if not.</returns>
		public static bool IsLessThan<T>([NotNull] this IComparer<T> comparer, T value, T referenceValue)
		{
			return comparer.Compare(value, referenceValue) < 0;
		}

		/// <summary>
		///     Determines whether or not a value is less than, or equal to, a reference value.
		/// </summary>
		/// <typeparam name="T">The type of value to examine.</typeparam>
		/// <param name="comparer">The <see cref="IComparer{T}" /> instance.</param>
		/// <param name="value">The value to examine.</param>
		/// <param name="referenceValue">The reference value.</param>
		/// <returns><see langword="true" /> if <paramref name="value" /> is less than or equal to <paramref name="referenceValue" />, <see langword="false" /> if not.</returns>
		public static bool IsLessThanOrEqualTo<T>([NotNull] this IComparer<T> comparer, T value, T referenceValue)
		{
			return comparer.Compare(value, referenceValue) <= 0;
		}

		/// <summary>
		///     Determines whether or not a value is outside a pair of exclusive bounds.
		/// </summary>
		/// <typeparam name="T">The type of value to examine.</typeparam>
		/// <param name="comparer">The <see cref="IComparer{T}" /> instance.</param>
		/// <param name="value">The value to examine.</param>
		/// <param name="referenceValue1">The first reference value.</param>
		/// <param name="referenceValue2">The second reference value.</param>
		/// <returns><see langword="true" /> if <paramref name="value" /> is outside exclusive range of the reference values, <see langword="false" /> if not.</returns>
		public static bool IsOutsideExclusiveBounds<T>(
			[NotNull] this IComparer<T> comparer,
			T value,
			T referenceValue1,
			T referenceValue2)
		{
			T lowerBound;
			T upperBound;

			// This orders the bounds the same way as the inside checks, so the reference values
			// may be passed in either order.
			if (comparer.Compare(referenceValue1, referenceValue2) < 0)
			{
				lowerBound = referenceValue1;
				upperBound = referenceValue2;
			}
			else
			{
				lowerBound = referenceValue2;
				upperBound = referenceValue1;
			}

			// The comparisons are strict, so a value equal to a bound is not outside. The result
			// is always the negation of IsInsideInclusiveBounds for the same arguments.
			return comparer.Compare(value, lowerBound) < 0 || comparer.Compare(value, upperBound) > 0;
		}

		/// <summary>
		///     Determines whether or not a value is outside a pair of inclusive bounds.
		/// </summary>
		/// <typeparam name="T">The type of value to examine.</typeparam>
		/// <param name="comparer">The <see cref="IComparer{T}" /> instance.</param>
		/// <param name="value">The value to examine.</param>
		/// <param name="referenceValue1">The first reference value.</param>
		/// <param name="referenceValue2">The second reference value.</param>
		/// <returns><see langword="true" /> if <paramref name="value" /> is outside inclusive range of the reference values, <see langword="false" /> if not.</returns>
		public static bool IsOutsideInclusiveBounds<T>(
			[NotNull] this IComparer<T> comparer,
			T value,
			T referenceValue1,
			T referenceValue2)
		{
			T lowerBound;
			T upperBound;

			// This orders the bounds the same way as the other range checks.
			if (comparer.Compare(referenceValue1, referenceValue2) < 0)
			{
				lowerBound = referenceValue1;
				upperBound = referenceValue2;
			}
			else
			{
				lowerBound = referenceValue2;
				upperBound = referenceValue1;
			}

			// A value equal to a bound counts as outside. With bounds 1 and 5, both 1 and 5 give
			// true. The result is always the negation of IsInsideExclusiveBounds for the same
			// arguments.
			return comparer.Compare(value, lowerBound) <= 0 || comparer.Compare(value, upperBound) >= 0;
		}

		/// <summary>
		///     Reverses the semantics of the supplied <see cref="IComparer{T}" /> by reversing the arguments.
		/// </summary>
		/// <typeparam name="T">The type of value to be compared.</typeparam>
		/// <param name="comparer">The <see cref="IComparer{T}" /> to reverse.</param>
		/// <returns>The reversed <see cref="IComparer{T}" /> instance.</returns>
		public static IComparer<T> Reverse<T>([NotNull] this IComparer<T> comparer)
		{
			return new ReverseComparer<T>(comparer);
		}

		/// <summary>
		///     Reverses the semantics of the supplied <see cref="IComparer" /> by reversing the arguments.
		/// </summary>
		/// <param name="comparer">The <see cref="IComparer" /> to reverse.</param>
		/// <returns>The reversed <see cref="IComparer" /> instance.</returns>
		public static IComparer ReverseObj([NotNull] this IComparer comparer)
		{
			return new ReverseComparer(comparer);
		}

		/// <summary>
		/// The comparer swaps the arguments instead of negating the result. Negating an inner
		/// result of int.MinValue would overflow and leave the sign unchanged.
		/// </summary>
		private sealed class ReverseComparer<T> : IComparer<T>
		{
			private readonly IComparer<T> _inner;

			public ReverseComparer(IComparer<T> inner)
			{
				// The inner comparer is stored without a check. It is only constructed by Reverse,
				// whose parameter is marked NotNull.
				_inner = inner;
			}

			int IComparer<T>.Compare(T lhs, T rhs)
			{
				return _inner.Compare(rhs, lhs);
			}
		}

		/// <summary>
		/// This is the non-generic counterpart of ReverseComparer&lt;T&gt;, used by ReverseObj.
		/// Swapping the arguments here avoids the same overflow.
		/// </summary>
		private sealed class ReverseComparer : IComparer
		{
			private readonly IComparer _inner;

			public ReverseComparer(IComparer inner)
			{
				_inner = inner;
			}

			int IComparer.Compare(object lhs, object rhs)
			{
				return _inner.Compare(rhs, lhs);
			}
		}
	}
}
