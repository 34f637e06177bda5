using System;
using System.Collections.Generic;
using JetBrains.Annotations;

namespace SolteLio
{
	/// <summary>
	/// The immutable range of values, which defines two boundaries: <see cref="Min"/> and <see cref="Max"/>
	/// </summary>
	/// <typeparam name="T">The type of <see cref="Min"/> and <see cref="Max"/> boundaries</typeparam>
	public readonly struct Range<T> : IEquatableEx<Range<T>>
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="Range{T}"/> structure.
		/// </summary>
		/// <param name="min">The minimum value defining the lower boundary of the range.</param>
		/// <param name="max">The maximum value defining the upper boundary of the range.</param>
		/// <exception cref="ArgumentOutOfRangeException">
		/// <paramref name="max"/> is smaller than <paramref name="min"/>.</exception>
		public Range(T min, T max)
		{
			// Throws when max is smaller than min, so every constructed range keeps Min <= Max;
			// the default struct value skips this check and holds default(T) for both bounds.
			Validate.Argument.IsGreaterThanOrEqualTo(nameof(max), max, nameof(min), min);

			Min = min;
			Max = max;
		}

		/// <summary>
		/// Gets the maximum value defining the upper boundary of the range.
		/// </summary>
		[PublicAPI]
		public T Max { get; }

		/// <summary>
		/// Gets the minimum value defining the lower boundary of the range.
		/// </summary>
		[PublicAPI]
		public T Min { get; }

		/// <inheritdoc/>
		public override bool Equals(object obj) => Equatable.Equals(this, obj);

		/// <inheritdoc/>
		public override int GetHashCode() =>
			Equatable.CombineHashCodes(
				EqualityComparer<T>.Default.GetHashCode(Max),
				EqualityComparer<T>.Default.GetHashCode(Min));

		/// <inheritdoc />
		public bool Equals(Range<T> other) => Equatable.Equals(this, other);

		/// <inheritdoc />
		public bool EqualsMembers([NotNull] Range<T> other)
		{
			// Compares both bounds with the default equality comparer for T, so two ranges are
			// equal only when Min and Max each match, matching the hash built from the same
			// comparer.
			return EqualityComparer<T>.Default.Equals(Min, other.Min) &&
				EqualityComparer<T>.Default.Equals(Max, other.Max);
		}

		/// <summary>
		/// Implements the operator <c>==</c>
		/// </summary>
		public static bool operator ==(Range<T> left, Range<T> right) => Equatable.Equals(left, right);

		/// <summary>
		/// Implements the operator <c>!=</c>
		/// </summary>
		public static bool operator !=(Range<T> left, Range<T> right) => !(left == right);
	}
}
