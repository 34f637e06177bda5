/*
 * Builds equality comparers. One hands a member selector to a shared comparer factory, and the
 * other wraps a comparer so that its equality answer is negated while hashing passes straight
 * through.
 */
namespace SolteLio.Collections.Generic
{
	using System;
	using System.Collections.Generic;
	using PostSharp.Patterns.Contracts;

	public static class IEqualityComparerExtensions
	{
		public static IEqualityComparer<TObject> ToMemberComparer<TObject, TMember>(
			[NotNull] this IEqualityComparer<TObject> comparer,
			[NotNull] Func<TObject, TMember> memberFunction)
		{
			return EqualityComparers.CompareMember(memberFunction);
		}

		public static IEqualityComparer<T> Inverse<T>([NotNull] this IEqualityComparer<T> comparer)
		{
			return new InverseEqualityComparer<T>(comparer);
		}

		private sealed class InverseEqualityComparer<T> : IEqualityComparer<T>
		{
			private readonly IEqualityComparer<T> _inner;

			public InverseEqualityComparer(IEqualityComparer<T> inner)
			{
				_inner = inner;
			}

			bool IEqualityComparer<T>.Equals(T lhs, T rhs)
			{
				// The operands reach the inner comparer in reversed order and the result is
				// negated, so pairs the inner comparer calls equal give false here.
				return !_inner.Equals(rhs, lhs);
			}

			public int GetHashCode(T obj)
			{
				return _inner.GetHashCode(obj);
			}
		}
	}
}
