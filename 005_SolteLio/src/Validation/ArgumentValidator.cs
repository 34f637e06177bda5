/*
 * Each check follows one pattern: refuse null through IsNotNull where the argument is a reference,
 * test the condition, then return the argument unchanged. Ordering and range checks throw
 * ArgumentOutOfRangeException carrying the rejected value. Equality, membership, emptiness and
 * type checks throw an ArgumentException built by CreateArgumentException. The buffer and
 * collection checks are made of two IsInsideInclusiveBounds calls, so they share its inclusive
 * rule.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;

namespace SolteLio.Validation
{
	/// <summary>
	/// The argument checks reached through <c>Validate.Argument</c>. Each check returns the
	/// argument so it can be used inline, and throws an ArgumentException (or a derived one) naming
	/// the parameter when the argument is not as required.
	/// </summary>
	[DebuggerStepThrough]
	public sealed class ArgumentValidator
	{
		/// <summary>
		/// Builds the ArgumentException of every check that does not report a range, so those
		/// failures all name the parameter in one way.
		/// </summary>
		public static ArgumentException CreateArgumentException(string message, string name)
			=> new ArgumentException(message, name);

		public static ArgumentException CreateArgumentException(string message, string name, Exception innerException)
			=> new ArgumentException(message, name, innerException);

		/// <summary>
		/// Created on the first read of Assert and then reused; it holds this validator and
		/// forwards to it.
		/// </summary>
		private ArgumentAssertions _assert;

		/// <summary>
		/// The value-first checks that restate a parameter's contract in the method body.
		/// </summary>
		public ArgumentAssertions Assert => _assert ?? (_assert = new ArgumentAssertions(this));

		#region Null and empty

		/// <summary>
		/// Unlike the named overloads, the exception carries no parameter name.
		/// </summary>
		public T IsNotNull<T>([ValidatedNotNull] T value)
		{
			if (value == null)
				throw new ArgumentNullException();

			return value;
		}

		/// <summary>
		/// The name-first order forwards to the value-first check, so both orders throw the same
		/// exception.
		/// </summary>
		public T IsNotNull<T>(string name, [ValidatedNotNull] T value) => IsNotNull(value, name);

		public T IsNotNull<T>([ValidatedNotNull] T value, string name)
		{
			if (value == null)
				throw new ArgumentNullException(name);

			return value;
		}

		/// <summary>
		/// Refuses an argument that is given where none may be.
		/// </summary>
		public T IsNull<T>(string name, T value)
		{
			// For a non-nullable value type, value != null is always true, so only a reference
			// type or a Nullable can pass.
			if (value != null)
				throw new ArgumentException("The value must be null.", name);

			return value;
		}

		/// <summary>
		/// Refuses a nullable value without a value.
		/// </summary>
		public T? IsNotNull<T>(string name, T? value) where T : struct => IsNotNull<T?>(value, name);

		/// <summary>
		/// The name comes first when both arguments are strings.
		/// </summary>
		public string IsNotNull(string name, [ValidatedNotNull] string value)
		{
			// With two string arguments, overload resolution picks this non-generic method over
			// the generic ones, which would otherwise clash as (string, string).
			if (value == null)
				throw new ArgumentNullException(name);

			return value;
		}

		public string IsNotEmpty([ValidatedNotNull] string value)
		{
			// Null and empty give different exception types, so a caller can tell them apart.
			if (value == null)
				throw new ArgumentNullException();
			if (value.Length == 0)
				throw new ArgumentException("The value cannot be empty.");

			return value;
		}

		public string IsNotEmpty(string name, [ValidatedNotNull] string value)
		{
			// A null string throws ArgumentNullException here. The length test after it then only
			// sees non-null strings and throws ArgumentException for "".
			IsNotNull(name, value);
			if (value.Length == 0)
				throw CreateArgumentException(Culture.Current($"'{name}' cannot be empty."), name);

			return value;
		}

		/// <summary>
		/// Refuses a null sequence or one without any element.
		/// </summary>
		public IEnumerable<T> IsNotEmpty<T>(string name, [ValidatedNotNull] IEnumerable<T> value)
		{
			IsNotNull(name, value);
			// Any() starts enumerating the sequence. A lazy sequence is enumerated again by the
			// caller, because the same object is returned, not a buffered copy.
			if (!value.Any())
				throw CreateArgumentException(Culture.Current($"'{name}' cannot be empty."), name);

			return value;
		}

		/// <summary>
		/// Another name for the name-first IsNotEmpty, with the same two exceptions.
		/// </summary>
		public string IsNotNullOrEmpty(string name, [ValidatedNotNull] string value) => IsNotEmpty(name, value);

		public T ValidateIsNotNull<T>([ValidatedNotNull] T value, string name) => IsNotNull(value, name);

		/// <summary>
		/// The values are accepted unchecked; the call only marks them as deliberately unused.
		/// </summary>
		public void Ignore(object[] values)
		{
		}

		#endregion Null and empty

		#region Comparisons

		public T IsEqualTo<T>(string name, T value, T expected)
		{
			// Default equality uses IEquatable<T> or Equals, and two nulls count as equal.
			if (!EqualityComparer<T>.Default.Equals(value, expected))
				throw CreateArgumentException(Culture.Current($"'{name}' must be equal to {expected}."), name);

			return value;
		}

		public T IsEqualTo<T>(string name, T value, string otherName, T other)
		{
			// The message names the other parameter instead of printing its value.
			if (!EqualityComparer<T>.Default.Equals(value, other))
				throw CreateArgumentException(Culture.Current($"'{name}' must be equal to '{otherName}'."), name);

			return value;
		}

		public T IsGreaterThan<T>(string name, T value, T limit)
		{
			// Zero counts as failure, so equal values are refused: value 5 with limit 5 throws, 6
			// passes.
			if (Comparer<T>.Default.Compare(value, limit) <= 0)
				throw new ArgumentOutOfRangeException(name, value, Culture.Current($"'{name}' must be greater than {limit}."));

			return value;
		}

		public T IsGreaterThanOrEqualTo<T>(string name, T value, T limit)
		{
			// Only a negative comparison fails: value 5 with limit 5 passes, 4 throws.
			if (Comparer<T>.Default.Compare(value, limit) < 0)
				throw new ArgumentOutOfRangeException(name, value, Culture.Current($"'{name}' must be greater than or equal to {limit}."));

			return value;
		}

		public T IsGreaterThanOrEqualTo<T>(string name, T value, string limitName, T limit)
		{
			// The same rule as the previous overload; the message names the limit's parameter
			// instead of printing the limit.
			if (Comparer<T>.Default.Compare(value, limit) < 0)
				throw new ArgumentOutOfRangeException(name, value, Culture.Current($"'{name}' must be greater than or equal to '{limitName}'."));

			return value;
		}

		public T IsNotEqualTo<T>(string name, T value, T other)
		{
			// The reverse of IsEqualTo: the one listed value is the only one refused.
			if (EqualityComparer<T>.Default.Equals(value, other))
				throw CreateArgumentException(Culture.Current($"'{name}' must not be equal to {other}."), name);

			return value;
		}

		/// <summary>
		/// Refuses a zero pointer through IsNotEqualTo, so the message prints the zero value.
		/// </summary>
		public IntPtr IsNotZero(string name, IntPtr value) => IsNotEqualTo(name, value, IntPtr.Zero);

		public T IsLessThan<T>(string name, T value, T limit)
		{
			// Equal values are refused: value 5 with limit 5 throws, 4 passes.
			if (Comparer<T>.Default.Compare(value, limit) >= 0)
				throw new ArgumentOutOfRangeException(name, value, Culture.Current($"'{name}' must be less than {limit}."));

			return value;
		}

		public T IsLessThanOrEqualTo<T>(string name, T value, T limit)
		{
			// Equal values pass: value 5 with limit 5 passes, 6 throws.
			if (Comparer<T>.Default.Compare(value, limit) > 0)
				throw new ArgumentOutOfRangeException(name, value, Culture.Current($"'{name}' must be less than or equal to {limit}."));

			return value;
		}

		public T IsLessThanOrEqualTo<T>(string name, T value, string limitName, T limit)
		{
			if (Comparer<T>.Default.Compare(value, limit) > 0)
				throw new ArgumentOutOfRangeException(name, value, Culture.Current($"'{name}' must be less than or equal to '{limitName}'."));

			return value;
		}

		/// <summary>
		/// The bounds themselves are accepted.
		/// </summary>
		public T IsInsideInclusiveBounds<T>(string name, T value, T lowerBound, T upperBound)
		{
			// With bounds 0 and 10, both 0 and 10 pass, while -1 and 11 throw.
			if (Comparer<T>.Default.Compare(value, lowerBound) < 0 || Comparer<T>.Default.Compare(value, upperBound) > 0)
				throw new ArgumentOutOfRangeException(name, value, Culture.Current($"'{name}' must be between {lowerBound} and {upperBound}."));

			return value;
		}

		public int IsNotNegative(string name, int value)
		{
			// Zero passes; only values below it are refused.
			if (value < 0)
				throw new ArgumentOutOfRangeException(name, value, Culture.Current($"'{name}' cannot be negative."));

			return value;
		}

		public int IsPositive32(string name, int value)
		{
			// Unlike IsNotNegative, zero is refused as well.
			if (value <= 0)
				throw new ArgumentOutOfRangeException(name, value, Culture.Current($"'{name}' must be positive."));

			return value;
		}

		public long IsNotNegative(string name, long value)
		{
			// The long form of the same rule, for values outside the int range.
			if (value < 0)
				throw new ArgumentOutOfRangeException(name, value, Culture.Current($"'{name}' cannot be negative."));

			return value;
		}

		public T IsOneOf<T>(string name, T value, params T[] values)
		{
			// Uses default equality. An empty params list refuses every value, and the message
			// joins the allowed values with ", ".
			if (!values.Contains(value))
				throw CreateArgumentException(Culture.Current($"'{name}' must be one of {string.Join(", ", values)}."), name);

			return value;
		}

		public T IsOneOf<T>(string name, T value, IEnumerable<T> values)
		{
			// On failure the sequence is enumerated twice, once by Contains and once more to build
			// the message.
			if (!values.Contains(value))
				throw CreateArgumentException(Culture.Current($"'{name}' must be one of {string.Join(", ", values)}."), name);

			return value;
		}

		public T IsValidEnum<T>(string name, T value)
			where T : struct, Enum
		{
			// Only named constants count: a combination of two flags that has no name of its own
			// is refused.
			if (!Enum.IsDefined(value))
				throw new ArgumentOutOfRangeException(name, value, Culture.Current($"'{name}' is not a defined {typeof(T).Name}."));

			return value;
		}

		#endregion Comparisons

		#region Collections and buffers

		public IEnumerable<T> IsCountGreaterThan<T>(string name, [ValidatedNotNull] IEnumerable<T> value, int count)
		{
			IsNotNull(name, value);
			// Count() walks the whole sequence unless it is a collection. With count 2, three
			// items pass and two throw.
			if (value.Count() <= count)
				throw CreateArgumentException(Culture.Current($"'{name}' must have more than {count} items."), name);

			return value;
		}

		public IEnumerable<T> IsCountGreaterThanOrEqualTo<T>(string name, [ValidatedNotNull] IEnumerable<T> value, int count)
		{
			IsNotNull(name, value);
			// With count 2, two items pass and one throws.
			if (value.Count() < count)
				throw CreateArgumentException(Culture.Current($"'{name}' must have at least {count} items."), name);

			return value;
		}

		/// <summary>
		/// The range [offset, offset + count) must lie inside the buffer.
		/// </summary>
		public T[] IsWithinBuffer<T>(string bufferName, [ValidatedNotNull] T[] buffer, string offsetName, int offset, string countName, int count)
		{
			// Null is refused first, so Length can be read safely below.
			IsNotNull(bufferName, buffer);
			// Offset is checked before count, so buffer.Length - offset can never be negative when
			// it is used as a bound.
			IsInsideInclusiveBounds(offsetName, offset, 0, buffer.Length);
			// With length 10: offset 4 and count 6 pass; offset 4 and count 7 throw naming the
			// count; offset 10 and count 0 pass as an empty range at the end.
			IsInsideInclusiveBounds(countName, count, 0, buffer.Length - offset);

			return buffer;
		}

		/// <summary>
		/// The range [index, index + count) must lie inside the collection.
		/// </summary>
		public ICollection<T> IsWithinCollection<T>(string collectionName, [ValidatedNotNull] ICollection<T> collection, string indexName, int index, string countName, int count)
		{
			IsNotNull(collectionName, collection);
			// The same inclusive rule as the buffer check, applied to Count; an index equal to
			// Count passes only with a count of 0.
			IsInsideInclusiveBounds(indexName, index, 0, collection.Count);
			IsInsideInclusiveBounds(countName, count, 0, collection.Count - index);

			return collection;
		}

		#endregion Collections and buffers

		#region Types and streams

		public TTarget IsAssignableTo<TTarget, TValue>(string name, [ValidatedNotNull] TValue value)
			where TTarget : TValue
		{
			IsNotNull(name, value);
			// The constraint TTarget : TValue allows only a downcast here. Null has already been
			// refused, so the `is` test fails only for a value of another type.
			if (!(value is TTarget target))
				throw CreateArgumentException(Culture.Current($"'{name}' must be a {typeof(TTarget).Name}."), name);

			return target;
		}

		/// <summary>
		/// Refuses a null or relative URI.
		/// </summary>
		public Uri IsAbsolute(string name, [ValidatedNotNull] Uri value)
		{
			IsNotNull(name, value);
			// A relative URI, such as one made from a bare path with UriKind.Relative, is refused.
			if (!value.IsAbsoluteUri)
				throw CreateArgumentException(Culture.Current($"'{name}' must be an absolute URI."), name);

			return value;
		}

		public Stream CanSeek(string name, [ValidatedNotNull] Stream value)
		{
			IsNotNull(name, value);
			// Only the stream's CanSeek flag is read; nothing is seeked.
			if (!value.CanSeek)
				throw CreateArgumentException(Culture.Current($"Stream '{name}' must support seeking."), name);

			return value;
		}

		#endregion Types and streams
	}
}
