/*
 * Orders values so that nulls sort after every non-null value, and hands non-null pairs to the
 * default comparer.
 */
namespace SolteLio.Collections.Generic
{
	using System.Collections.Generic;

	public class InvertedNullableComparer<T> : IComparer<T>
	{
		public static readonly IComparer<T> Default = new InvertedNullableComparer<T>();

		public int Compare(T x, T y)
		{
			if (ReferenceEquals(x, y)) return  0;
			if (ReferenceEquals(x, null)) return  1;
			if (ReferenceEquals(y, null)) return -1;

			return Comparer<T>.Default.Compare(x, y);
		}
	}
}
