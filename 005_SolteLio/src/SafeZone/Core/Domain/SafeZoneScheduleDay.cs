/*
 * Represents a weekday in three forms that are kept in step: a three-letter code, a DayOfWeek
 * value and an ordinal that runs from Monday as 0 to Sunday as 6. Each constructor validates its
 * input and settles the ordinal first. It then fills the other two forms through GetDay and
 * GetDayOfWeek, so they always agree. The member comparison and member equality look only at the
 * ordinal, so days order Monday first. Previous, Next and DaysUntil wrap around the end of the
 * week.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using SolteLio.SafeZone.Core.Protocol;

namespace SolteLio.SafeZone.Core.Domain
{
	[DebuggerDisplay(@"{ToString()}")]
	public readonly struct SafeZoneScheduleDay : IComparableEx<SafeZoneScheduleDay>, IEquatableEx<SafeZoneScheduleDay>
	{
		/// <summary>
		/// The ordinal bounds are used to validate constructor input. The ordering is Monday-first,
		/// unlike DayOfWeek, where Sunday is 0.
		/// </summary>
		public const int MinOrdinal = 0;

		public const int MaxOrdinal = 6;

		public const int MondayOrdinal = 0;

		public const int TuesdayOrdinal = 1;

		public const int WednesdayOrdinal = 2;

		public const int ThursdayOrdinal = 3;

		public const int FridayOrdinal = 4;

		public const int SaturdayOrdinal = 5;

		public const int SundayOrdinal = 6;

		public static readonly SafeZoneScheduleDay Monday;

		public static readonly SafeZoneScheduleDay Tuesday;

		public static readonly SafeZoneScheduleDay Wednesday;

		public static readonly SafeZoneScheduleDay Thursday;

		public static readonly SafeZoneScheduleDay Friday;

		public static readonly SafeZoneScheduleDay Saturday;

		public static readonly SafeZoneScheduleDay Sunday;

		/// <summary>
		/// Listed in ordinal order, Monday through Sunday.
		/// </summary>
		public static readonly IEnumerable<SafeZoneScheduleDay> All;

		static SafeZoneScheduleDay()
		{
			Monday = new SafeZoneScheduleDay(@"mon");
			Tuesday = new SafeZoneScheduleDay(@"tue");
			Wednesday = new SafeZoneScheduleDay(@"wed");
			Thursday = new SafeZoneScheduleDay(@"thu");
			Friday = new SafeZoneScheduleDay(@"fri");
			Saturday = new SafeZoneScheduleDay(@"sat");
			Sunday = new SafeZoneScheduleDay(@"sun");
			All = new[] { Monday, Tuesday, Wednesday, Thursday, Friday, Saturday, Sunday };
		}

		public static bool operator ==(SafeZoneScheduleDay left, SafeZoneScheduleDay right)
			=> Equatable.Equals(left, right);

		public static explicit operator SafeZoneScheduleDay(DayOfWeek day)
			=> new SafeZoneScheduleDay(day);

		public static explicit operator SafeZoneScheduleDay(string day)
			=> new SafeZoneScheduleDay(day);

		public static bool operator >(SafeZoneScheduleDay left, SafeZoneScheduleDay right)
			=> Comparable.GreaterThan(left, right);

		/// <summary>
		/// Defined as the negation of &lt;, so it depends on the ordering being total over
		/// ordinals.
		/// </summary>
		public static bool operator >=(SafeZoneScheduleDay left, SafeZoneScheduleDay right)
			=> !(left < right);

		public static bool operator !=(SafeZoneScheduleDay left, SafeZoneScheduleDay right) 
			=> !(left == right);

		public static bool operator <(SafeZoneScheduleDay left, SafeZoneScheduleDay right) 
			=> Comparable.LessThan(left, right);

		public static bool operator <=(SafeZoneScheduleDay left, SafeZoneScheduleDay right)
			=> !(left > right);

		public static int GetOrdinal([NotNull]string day)
		{
			switch (day)
			{
				case @"mon": return MondayOrdinal;
				case @"tue": return TuesdayOrdinal;
				case @"wed": return WednesdayOrdinal;
				case @"thu": return ThursdayOrdinal;
				case @"fri": return FridayOrdinal;
				case @"sat": return SaturdayOrdinal;
				case @"sun": return SundayOrdinal;
				default: throw new ArgumentException($"The day [{day}] is not supported.", nameof(day));
			}
		}

		public static string GetDay(int ordinal)
		{
			switch (ordinal)
			{
				case MondayOrdinal: return @"mon";
				case TuesdayOrdinal: return @"tue";
				case WednesdayOrdinal: return @"wed";
				case ThursdayOrdinal: return @"thu";
				case FridayOrdinal: return @"fri";
				case SaturdayOrdinal: return @"sat";
				case SundayOrdinal: return @"sun";
				default: throw new ArgumentException($"The day ordinal [{ordinal}] is not supported.", nameof(ordinal));
			}
		}

		/// <summary>
		/// Maps the Sunday-first enum onto Monday-first ordinals. A cast integer outside the enum's
		/// named values throws.
		/// </summary>
		public static int GetOrdinal([NotNull]DayOfWeek dayOfWeek)
		{
			switch (dayOfWeek)
			{
				case DayOfWeek.Monday: return MondayOrdinal;
				case DayOfWeek.Tuesday: return TuesdayOrdinal;
				case DayOfWeek.Wednesday: return WednesdayOrdinal;
				case DayOfWeek.Thursday: return ThursdayOrdinal;
				case DayOfWeek.Friday: return FridayOrdinal;
				case DayOfWeek.Saturday: return SaturdayOrdinal;
				case DayOfWeek.Sunday: return SundayOrdinal;
				default: throw new ArgumentException($"The day of week [{dayOfWeek}] is not supported.", nameof(dayOfWeek));
			}
		}

		public static DayOfWeek GetDayOfWeek(int ordinal)
		{
			switch (ordinal)
			{
				case MondayOrdinal: return DayOfWeek.Monday;
				case TuesdayOrdinal: return DayOfWeek.Tuesday;
				case WednesdayOrdinal: return DayOfWeek.Wednesday;
				case ThursdayOrdinal: return DayOfWeek.Thursday;
				case FridayOrdinal: return DayOfWeek.Friday;
				case SaturdayOrdinal: return DayOfWeek.Saturday;
				case SundayOrdinal: return DayOfWeek.Sunday;
				default: throw new ArgumentException($"The day ordinal [{ordinal}] is not supported.", nameof(ordinal));
			}
		}

		/// <summary>
		/// The code must be one of XSafeZoneScheduleDays.All. GetOrdinal then throws for any string
		/// its switch does not list.
		/// </summary>
		public SafeZoneScheduleDay([NotNull]string day)
		{
			Validate.Argument.IsOneOf(nameof(day), day, XSafeZoneScheduleDays.All);
			this.Day = day;
			this.Ordinal = GetOrdinal(day);
			this.DayOfWeek = GetDayOfWeek(this.Ordinal);
		}

		public SafeZoneScheduleDay(DayOfWeek day)
		{
			Validate.Argument.IsInsideInclusiveBounds(nameof(day), (int)day, MinOrdinal, MaxOrdinal);
			// Shifts Sunday-first to Monday-first. DayOfWeek.Sunday (0) becomes 6, and every other
			// day drops by one; for example, Wednesday (3) becomes 2.
			this.Ordinal = ((int)day == 0) ? SundayOrdinal : ((int)day) - 1;
			this.Day = GetDay(this.Ordinal);
			this.DayOfWeek = GetDayOfWeek(this.Ordinal);
		}

		public SafeZoneScheduleDay(int ordinal)
		{
			Validate.Argument.IsInsideInclusiveBounds(nameof(ordinal), ordinal, MinOrdinal, MaxOrdinal);
			this.Ordinal = ordinal;
			this.Day = GetDay(this.Ordinal);
			this.DayOfWeek = GetDayOfWeek(this.Ordinal);
		}

		/// <summary>
		/// Wraps around the week, so Monday.Previous() is Sunday.
		/// </summary>
		public SafeZoneScheduleDay Previous()
			=> new SafeZoneScheduleDay((this.Ordinal == MondayOrdinal) ? SundayOrdinal : (this.Ordinal - 1));

		/// <summary>
		/// Wraps around the week, so Sunday.Next() is Monday.
		/// </summary>
		public SafeZoneScheduleDay Next()
			=> new SafeZoneScheduleDay((this.Ordinal == SundayOrdinal) ? MondayOrdinal : (this.Ordinal + 1));

		/// <summary>
		/// Counts forward days in the range 0 to 6, and the same day gives 0. For example, from
		/// Friday (4) to Tuesday (1): 1 - 4 = -3, then 7 + (-3) = 4.
		/// </summary>
		public int DaysUntil(SafeZoneScheduleDay day)
		{
			var value = day.Ordinal - this.Ordinal;
			return (value >= 0) ? value : ((MaxOrdinal + 1) + value);
		}

		public string Day { get; }

		public DayOfWeek DayOfWeek { get; }

		public int Ordinal { get; }

		public int CompareTo(SafeZoneScheduleDay other)
			=> Comparable.CompareTo(this, other);

		public int CompareMembersTo([NotNull]SafeZoneScheduleDay other)
		{
			var comparison = this.Ordinal;
			var value = comparison.CompareTo(other.Ordinal);
			return value;
		}

		public bool Equals(SafeZoneScheduleDay other)
			=> Equatable.Equals(this, other);

		public bool EqualsMembers([NotNull]SafeZoneScheduleDay other)
		{
			var value = this.CompareMembersTo(other) == 0;
			return value;
		}

		public override bool Equals(object obj)
			=> Equatable.Equals(this, obj);

		/// <summary>
		/// Day and Ordinal correspond one to one, so values whose ordinals are equal also hash
		/// equally.
		/// </summary>
		public override int GetHashCode()
			=> this.Day.GetHashCode();

		public override string ToString()
			=> this.Day;
	}
}
