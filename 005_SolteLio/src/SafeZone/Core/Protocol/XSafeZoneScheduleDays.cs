/*
 * Short codes for the days of the week. All lists them from Monday through Sunday, which is not
 * the order in which the constants are declared.
 */
using System.Collections.Generic;

namespace SolteLio.SafeZone.Core.Protocol
{
	public class XSafeZoneScheduleDays
	{
		public const string Sunday = "sun";
		public const string Monday = "mon";
		public const string Tuesday = "tue";
		public const string Wednesday = "wed";
		public const string Thursday = "thu";
		public const string Friday = "fri";
		public const string Saturday = "sat";

		public static readonly IEnumerable<string> All = new[] { Monday, Tuesday, Wednesday, Thursday, Friday, Saturday, Sunday };
	}
}
