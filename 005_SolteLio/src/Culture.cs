/*
 * Small wrappers that format an IFormattable with the current culture, a given culture or the
 * invariant culture.
 */
namespace SolteLio
{
	using System;
	using System.Globalization;

	using PostSharp.Patterns.Contracts;

	public static class Culture
	{
		public static string Current([NotNull] IFormattable value) => value.ToStringCurrent();

		public static string Custom([NotNull] IFormattable value, [NotNull] CultureInfo culture) => value.ToString(culture);
		
		public static string Invariant([NotNull] IFormattable value) => value.ToStringInvariant();
	}
}
