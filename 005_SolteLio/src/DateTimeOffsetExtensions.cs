/*
 * Converts to UTC and formats with the round-trip "O" pattern in the invariant culture; the
 * nullable overload gives null for null.
 */
namespace SolteLio
{
	using System;

	using PostSharp.Patterns.Contracts;

	public static class DateTimeOffsetExtensions
	{
		public static string ToIsoUtcString(this DateTimeOffset datetime) => datetime.UtcDateTime.ToStringInvariant("O");

		public static string ToIsoUtcString(this DateTimeOffset? datetime) => datetime?.UtcDateTime.ToStringInvariant("O");
	}
}
