/*
 * Pairs a value with its non-negative position in a collection. It converts implicitly to the
 * value and deconstructs as (value, index), with the value first.
 */
using PostSharp.Patterns.Contracts;

namespace SolteLio.Collections.Generic
{
	public readonly struct CollectionElement<T>
	{
		#region Constructors

		public CollectionElement([GreaterThanOrEqualTo(0)]int index, T value)
		{
			Validate.Argument.IsNotNegative(nameof(index), index);

			Index = index;
			Value = value;
		}

		#endregion

		#region Properties

		public int Index { get; }

		public T Value { get; }

		#endregion

		#region Methods

		public static implicit operator T(CollectionElement<T> element) => element.Value;

		public void Deconstruct(out T value, out int index)
		{
			value = Value;
			index = Index;
		}

		#endregion
	}
}
