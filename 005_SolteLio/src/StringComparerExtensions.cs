using System;
using JetBrains.Annotations;

namespace SolteLio
{
	/// <summary>
	/// Provides extension methods for the <see cref="StringComparer"/> class.
	/// </summary>
	public static class StringComparerExtensions
	{
		/// <summary>
		/// Determines whether <paramref name="x"/> contains the <paramref name="y"/>.
		/// </summary>
		/// <param name="comparer">The comparer to use.</param>
		/// <param name="x">The string to be tested.</param>
		/// <param name="y">The string to compare with <paramref name="x"/>.</param>
		/// <returns><see langword="true"/> if <paramref name="x"/> contains the <paramref name="y"/>,
		/// or the values of <paramref name="x"/> and <paramref name="y"/> are the same object;
		/// otherwise, <see langword="false"/>.</returns>
		[CanBeNull, ContractAnnotation("null, _ -> halt; _, null -> false")]
		[PublicAPI]
		public static bool Contains([NotNull] this StringComparer comparer, string x, string y) =>
			y != null && x != null && (ReferenceEquals(x, y) || x.Contains(y, comparer.ToComparisonType()));

		/// <summary>
		/// Determines whether <paramref name="x"/> ends with the <paramref name="y"/>.
		/// </summary>
		/// <param name="comparer">The comparer to use.</param>
		/// <param name="x">The string to be tested.</param>
		/// <param name="y">The string to compare with <paramref name="x"/>.</param>
		/// <returns><see langword="true"/> if <paramref name="x"/> ends with the <paramref name="y"/>,
		/// or the values of <paramref name="x"/> and <paramref name="y"/> are the same object;
		/// otherwise, <see langword="false"/>.</returns>
		[CanBeNull, ContractAnnotation("null, _ -> halt; _, null -> false")]
		[PublicAPI]
		public static bool EndsWith([NotNull] this StringComparer comparer, string x, string y) =>
			y != null && x != null && (ReferenceEquals(x, y) || x.EndsWith(y, comparer.ToComparisonType()));

		/// <summary>
		/// Determines whether <paramref name="x"/> starts with the <paramref name="y"/>.
		/// </summary>
		/// <param name="comparer">The comparer to use.</param>
		/// <param name="x">The string to be tested.</param>
		/// <param name="y">The string to compare with <paramref name="x"/>.</param>
		/// <returns><see langword="true"/> if <paramref name="x"/> starts with the <paramref name="y"/>,
		/// or the values of <paramref name="x"/> and <paramref name="y"/> are the same object;
		/// otherwise, <see langword="false"/>.</returns>
		[CanBeNull, ContractAnnotation("null, _ -> halt; _, null -> false")]
		[PublicAPI]
		public static bool StartsWith([NotNull] this StringComparer comparer, string x, string y) =>
			y != null && x != null && (ReferenceEquals(x, y) || x.StartsWith(y, comparer.ToComparisonType()));

		/// <summary>
		/// Returns the <see cref="StringComparison"/> enumeration value that is equivalent to <paramref name="comparer"/>.
		/// </summary>
		/// <param name="comparer">The comparer.</param>
		/// <returns>The <see cref="StringComparison"/> enumeration value that is equivalent to <paramref name="comparer"/>.</returns>
		[PublicAPI]
		public static StringComparison ToComparisonType([NotNull] this StringComparer comparer) =>
			comparer.Equals(StringComparer.CurrentCulture)
				? StringComparison.CurrentCulture
				: comparer.Equals(StringComparer.CurrentCultureIgnoreCase)
					? StringComparison.CurrentCultureIgnoreCase
					: comparer.Equals(StringComparer.InvariantCulture)
						? StringComparison.InvariantCulture
						: comparer.Equals(StringComparer.InvariantCultureIgnoreCase)
							? StringComparison.InvariantCultureIgnoreCase
							: comparer.Equals(StringComparer.Ordinal)
								? StringComparison.Ordinal
								: StringComparison.OrdinalIgnoreCase;
	}
}
