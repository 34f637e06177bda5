/*
 * Works out when safe-zone schedules next start or stop in a time zone, and whether they are
 * active at a given moment. Results are (active, time) pairs: a true first element means time is
 * the next start, false with a time counts as running (see IsActive), and false with null means no
 * further change. The overloads for the zone, region groups, regions, floors, features and
 * overrides resolve schedule ids against the zone's global list and keep the earliest pair by
 * ScheduleTimeComparer. A single schedule goes through NextStartOrEnd, which hands repeats to the
 * daily or weekly helper; these move dates with Add so local clock times hold across daylight
 * saving changes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SolteLio.Linq;
using SolteLio.SafeZone.Core.Protocol;
using PostSharp.Patterns.Contracts;

namespace SolteLio.SafeZone.Core.Domain
{
	public static class SafeZoneSchedule
	{
		public const int DaysInWeek = 7;

		/// <summary>
		/// Orders pairs by time alone and ignores the flag; a null time sorts after every real
		/// time, so taking the minimum gives the earliest actual change and null only when no part
		/// has one.
		/// </summary>
		public static readonly IComparer<(bool active, DateTimeOffset? time)> ScheduleTimeComparer = Comparer<(bool active, DateTimeOffset? time)>.Create(
			(left, right) =>
			{
				if (left.time == right.time) return 0;
				if (left.time == null) return 1;
				if (right.time == null) return -1;
				return Comparer<DateTimeOffset?>.Default.Compare(left.time, right.time);
			}
		);


		/// <summary>
		/// Converts to local time first so the weekday is the one in tz, then moves by whole days
		/// through Add, which keeps the local clock time.
		/// </summary>
		public static DateTimeOffset ChangeDayOfWeekForward(DateTimeOffset datetime, SafeZoneScheduleDay day, [NotNull] TimeZoneInfo tz)
		{
			var localDate = TimeZoneInfo.ConvertTime(datetime, tz);
			var start = (SafeZoneScheduleDay)localDate.DayOfWeek;
			var diff = TimeSpan.FromDays(start.DaysUntil(day));

			return Add(localDate, diff, tz);
		}

		public static DateTimeOffset ChangeDayOfWeekBackward(DateTimeOffset datetime, SafeZoneScheduleDay day, [NotNull] TimeZoneInfo tz)
		{
			var localDate = TimeZoneInfo.ConvertTime(datetime, tz);
			var start = (SafeZoneScheduleDay)localDate.DayOfWeek;
			// Negated so the date moves back, landing on the given weekday on or before the local
			// date.
			var diff = TimeSpan.FromDays(-day.DaysUntil(start));

			return Add(localDate, diff, tz);
		}

		/// <summary>
		/// The difference can be negative, e.g. 14:30 to 09:00 gives -5:30, which moves to earlier
		/// on the same local date.
		/// </summary>
		public static DateTimeOffset ChangeTimeOfDay(DateTimeOffset datetime, TimeSpan timeOfDay, [NotNull] TimeZoneInfo tz)
		{
			var localDate = TimeZoneInfo.ConvertTime(datetime, tz);
			var start = localDate.TimeOfDay;
			var diff = timeOfDay - start;

			return Add(localDate, diff, tz);
		}

		/// <summary>
		/// Adds duration, adjusting for daylight saving time (DST).
		/// </summary>
		public static DateTimeOffset Add(DateTimeOffset start, TimeSpan duration, TimeZoneInfo tz)
		{
			// Adds in absolute time, then shifts by the offset change so the local clock advances
			// by exactly duration. Example: local 00:00 at +01:00 plus one day lands at 01:00 at
			// +02:00; offsetStart - offsetEnd is -1h, giving 00:00 local. The result carries a
			// zero offset, because it is built from a UTC DateTime.
			var result = start.Add(duration);

			var offsetStart = TimeZoneInfo.ConvertTime(start, tz).Offset;
			var offsetEnd = TimeZoneInfo.ConvertTime(result, tz).Offset;

			// adjust for daylight savings time (dst)
			var t = result.UtcDateTime.Add(offsetStart - offsetEnd);

			return t;
		}

		/// <summary>
		/// Counts whole days after moving reference by the offset change, so a daylight saving
		/// shift doesn't lose a day. TimeSpan.Days truncates toward zero, so 5 days 2 hours gives
		/// 5, and a reference before start gives zero or a negative count.
		/// </summary>
		public static int DaysBetween(DateTimeOffset start, DateTimeOffset reference, TimeZoneInfo tz)
		{
			var offsetStart = TimeZoneInfo.ConvertTime(start, tz).Offset;
			var offsetReference = TimeZoneInfo.ConvertTime(reference, tz).Offset;

			var localStart = start.UtcDateTime;
			var localEnd = reference.UtcDateTime.Add(offsetReference - offsetStart); // adjust for daylight savings time (dst)
			var diff = (localEnd - localStart).Days;

			return diff;
		}

		/// <summary>
		/// With exactly one selected day that day comes back even when it equals day. Otherwise the
		/// search starts at the following day and the loop ends only on a match, so selectedDays
		/// must hold a day that Next reaches.
		/// </summary>
		public static SafeZoneScheduleDay NextSelectedDay(SafeZoneScheduleDay day, [NotEmpty] IEnumerable<SafeZoneScheduleDay> selectedDays)
		{
			if (selectedDays.IsCountEqualTo(1))
				return selectedDays.First();

			var next = day.Next();
			while (true)
			{
				if (selectedDays.Contains(next))
					return next;

				next = next.Next();
			}
		}

		/// <summary>
		/// Mirrors NextSelectedDay, walking backward with Previous.
		/// </summary>
		public static SafeZoneScheduleDay PreviousSelectedDay(SafeZoneScheduleDay day, [NotEmpty] IEnumerable<SafeZoneScheduleDay> selectedDays)
		{
			if (selectedDays.IsCountEqualTo(1))
				return selectedDays.First();

			var previous = day.Previous();
			while (true)
			{
				if (selectedDays.Contains(previous))
					return previous;

				previous = previous.Previous();
			}
		}

		/// <summary>
		/// Falls back to UTC when the zone's IANA name doesn't resolve.
		/// </summary>
		public static TimeZoneInfo GetTimeZone([NotNull] this XSafeZone safeZone)
		{
			var local = TimeZoneInfoEx.FindSystemTimeZoneByIanaName(safeZone.ConfigFields.TimeZone);
			return local ?? TimeZoneInfo.Utc;
		}

		public static TimeZoneInfo GetTimeZone([NotNull] this XSafeZone safeZone, [NotNull] XSafeZoneRegionGroup regionGroup)
		{
			var local = TimeZoneInfoEx.FindSystemTimeZoneByIanaName(regionGroup.Fields.TimeZone);
			return local ?? GetTimeZone(safeZone);
		}

		/// <summary>
		/// Tries the region's own zone, then its group's (which falls back to the safe zone's),
		/// then the safe zone's when no group has a matching id.
		/// </summary>
		public static TimeZoneInfo GetTimeZone([NotNull] this XSafeZone safeZone, [NotNull] XSafeZoneRegion region)
		{
			var group = safeZone.RegionGroups.FirstOrDefault(x => x.Id == region.GroupId);
			var local = TimeZoneInfoEx.FindSystemTimeZoneByIanaName(region.Fields.TimeZone);
			return local ?? (group != null ? GetTimeZone(safeZone, group) : GetTimeZone(safeZone));
		}

		/// <summary>
		/// Determines whether the schedule is currently active at the specified time.
		/// </summary>
		/// <param name="start">The schedule start, inclusive.</param>
		/// <param name="duration">The runtime duration of the schedule. Schedules with a duration that runs past the end or start of day will loop to the next day</param>
		/// <param name="end">The schedule end, inclusive.</param>
		/// <param name="repeat">The schedule repeat period: none, daily or weekly.</param>
		/// <param name="repeatEvery">The number of times the schedule repeat period should elapse between looping.</param>
		/// <param name="selectedDays">The days of the week the schedule should run on for weekly repeats.</param>
		/// <param name="reference">The date and time to use as the current time.</param>
		/// <param name="tz">The time zone.</param>
		public static bool IsActive(DateTimeOffset start, TimeSpan duration, DateTimeOffset? end, string repeat, int? repeatEvery, IEnumerable<SafeZoneScheduleDay> selectedDays, DateTimeOffset reference, [NotNull] TimeZoneInfo tz)
		{
			var (active, time) = NextStartOrEnd(start, duration, end, repeat, repeatEvery, selectedDays, reference, tz);
			return !active && time != null;
		}

		public static bool IsActive([NotNull] this XSafeZoneOverride ov, [NotNull] IEnumerable<XSafeZoneSchedule> globalSchedules, DateTimeOffset time, [NotNull] TimeZoneInfo tz)
		{
			// An override without a schedule counts as always active.
			if (!ov.HasSchedule)
				return true;

			var (active, nextTime) = NextScheduleStartOrEnd(ov, globalSchedules, time, tz);
			return !active && nextTime != null;
		}

		public static (bool active, DateTimeOffset? time) NextScheduleStartOrEnd([NotNull] XSafeZoneFeature feature, [NotNull] IEnumerable<XSafeZoneSchedule> globalSchedules, DateTimeOffset time, [NotNull] TimeZoneInfo tz)
		{
			return feature.Overrides.MinOrDefault(
				x => NextScheduleStartOrEnd(x, globalSchedules, time, tz),
				ScheduleTimeComparer
			);
		}

		public static (bool active, DateTimeOffset? time) NextScheduleStartOrEnd([NotNull] XSafeZoneSchedule schedule, [NotNull] IEnumerable<XSafeZoneSchedule> globalSchedules, DateTimeOffset time, [NotNull] TimeZoneInfo tz)
		{
			// Always gives MinValue, which sorts before any real time, so it wins every minimum it
			// joins and reads as active.
			if (schedule.Id == XSafeZoneSchedule.Always.Id)
			{
				return (false, DateTimeOffset.MinValue);
			}

			if (schedule.Id != null)
			{
				var globalSchedule = globalSchedules.FirstOrDefault(x => x.Id == schedule.Id);
				// An id with no matching global schedule gives a null time, which is inactive and
				// loses to any real time.
				if (globalSchedule == null)
					return (false, default);

				return NextStartOrEnd(globalSchedule, time, tz);
			}

			return NextStartOrEnd(schedule, time, tz);
		}

		public static (bool active, DateTimeOffset? time) NextScheduleStartOrEnd([NotNull] XSafeZoneOverride ov, [NotNull] IEnumerable<XSafeZoneSchedule> globalSchedules, DateTimeOffset time, [NotNull] TimeZoneInfo tz)
		{
			return ov.HasSchedule
				? ov.Schedules.MinOrDefault(
					x => NextScheduleStartOrEnd(x, globalSchedules, time, tz),
					ScheduleTimeComparer
				)
				: default;
		}

		public static (bool active, DateTimeOffset? time) NextScheduleStartOrEnd([NotNull] XSafeZoneRegionFloor floor, [NotNull] IEnumerable<XSafeZoneSchedule> globalSchedules, DateTimeOffset time, [NotNull] TimeZoneInfo tz)
		{
			return floor.Features.Select(x => NextScheduleStartOrEnd(x, globalSchedules, time, tz)).Concat(
				floor.Overrides.Select(x => NextScheduleStartOrEnd(x, globalSchedules, time, tz))
			).MinOrDefault(
				ScheduleTimeComparer
			);
		}

		public static (bool active, DateTimeOffset? time) NextScheduleStartOrEnd([NotNull] XSafeZoneRegion region, [NotNull] IEnumerable<XSafeZoneSchedule> globalSchedules, DateTimeOffset time, [NotNull] TimeZoneInfo tz)
		{
			return region.Features.Select(x => NextScheduleStartOrEnd(x, globalSchedules, time, tz)).Concat(
				region.Floors.Select(x => NextScheduleStartOrEnd(x, globalSchedules, time, tz)).Concat(
					region.Overrides.Select(x => NextScheduleStartOrEnd(x, globalSchedules, time, tz))
				)
			).MinOrDefault(
				ScheduleTimeComparer
			);
		}

		public static (bool active, DateTimeOffset? time) NextScheduleStartOrEnd([NotNull] XSafeZoneRegionGroup regionGroup, [NotNull] IEnumerable<XSafeZoneSchedule> globalSchedules, DateTimeOffset time, [NotNull] TimeZoneInfo tz)
		{
			return regionGroup.Features.Select(x => NextScheduleStartOrEnd(x, globalSchedules, time, tz)).Concat(
				regionGroup.Overrides.Select(x => NextScheduleStartOrEnd(x, globalSchedules, time, tz))
			).MinOrDefault(
				ScheduleTimeComparer
			);
		}

		/// <summary>
		/// Materialises the global schedules once, since every nested lookup searches them.
		/// Features use the zone's time zone, each group and region its own; floors inside a region
		/// use the region's.
		/// </summary>
		public static (bool active, DateTimeOffset? time) NextScheduleStartOrEnd([NotNull] XSafeZone safeZone, DateTimeOffset time)
		{
			var globalTimeZone = GetTimeZone(safeZone);
			var schedules = safeZone.Schedules.ToArray();

			return safeZone.Features.Select(x => NextScheduleStartOrEnd(x, schedules, time, globalTimeZone)).Concat(
				safeZone.RegionGroups.Select(x => NextScheduleStartOrEnd(x, schedules, time, GetTimeZone(safeZone, x))).Concat(
					safeZone.Regions.Select(x => NextScheduleStartOrEnd(x, schedules, time, GetTimeZone(safeZone, x)))
				)
			).MinOrDefault(
				ScheduleTimeComparer
			);
		}

		public static (bool active, DateTimeOffset? time) NextStartOrEnd([NotNull] XSafeZoneSchedule schedule, DateTimeOffset time, [NotNull] TimeZoneInfo tz)
		{
			if (schedule.Id == XSafeZoneSchedule.Always.Id)
			{
				return (false, DateTimeOffset.MinValue);
			}

			var start = schedule.Start;
			var duration = schedule.Duration;

			// A schedule without both start and duration never changes state.
			if (start == null || duration == null)
				return (false, default);

			var selectedDays = schedule.RepeatDays.Select(x => (SafeZoneScheduleDay)x).ToArray();

			return NextStartOrEnd(start.Value, duration.Value, schedule.End, schedule.Repeat, schedule.RepeatEvery, selectedDays, time, tz);
		}

		/// <summary>
		/// Before start the answer is the start itself; at or after end there is nothing more. A
		/// null end becomes MaxValue here so it never ends.
		/// </summary>
		public static (bool active, DateTimeOffset? time) NextStartOrEnd(DateTimeOffset start, TimeSpan duration, DateTimeOffset? end, string repeat, [GreaterThanOrEqualTo(0)] int? repeatEvery, [NotNull] IEnumerable<SafeZoneScheduleDay> selectedDays, DateTimeOffset reference, TimeZoneInfo tz)
		{
			var localStart = TimeZoneInfo.ConvertTime(start, tz);
			var localReference = TimeZoneInfo.ConvertTime(reference, tz);
			var localEnd = end == null ? DateTimeOffset.MaxValue : TimeZoneInfo.ConvertTime(end.Value, tz);
			var oneTimeEndDate = localStart + duration;

			if (localReference < localStart)
				return (true, localStart);
			if (localReference >= localEnd)
				return (false, default);

			if (repeat != null && repeat != "none")
			{
				// A null repeatEvery counts as 1; zero skips the repeat branch and falls through
				// to the one-time check below.
				if (repeatEvery == null || repeatEvery.Value > 0)
				{
					switch (repeat)
					{
						case "daily":
							return NextDailyRepeatStartOrEnd(start, duration, end, repeatEvery ?? 1, reference, tz);

						case "weekly":
							return NextWeeklyRepeatStartOrEnd(start, duration, end, repeatEvery ?? 1, selectedDays, reference, tz);

						default:
							// An unknown repeat string is treated as never active.
							return (false, default);
					}
				}
			}

			// One-time schedule: active from start until start plus duration.
			if (localReference < oneTimeEndDate)
				return (false, oneTimeEndDate);

			return (false, default); //one time schedule that has already ended
		}

		public static (bool active, DateTimeOffset? time) NextDailyRepeatStartOrEnd(DateTimeOffset start, TimeSpan duration, DateTimeOffset? end, [GreaterThanOrEqualTo(1)] int repeatDays, DateTimeOffset reference, TimeZoneInfo tz)
		{
			// Index of the current period. Example: start day 1 at 08:00, every 2 days, 1h long,
			// reference day 6 at 10:00: 5 days /2 = 2, so this period is day 5 08:00 to 09:00 and
			// the next starts day 7 08:00.
			var diff = DaysBetween(start, reference, tz) / repeatDays;
			var startDate = Add(start, TimeSpan.FromDays(diff * repeatDays), tz);
			var endDate = Add(startDate, duration, tz);
			var nextStartDate = Add(start, TimeSpan.FromDays((diff + 1) * repeatDays), tz);

			// within the time window for the current period
			if (reference < endDate)
				return (false, endDate);

			// past the end date for the next period
			if (nextStartDate > end)
				return (false, default);

			return (true, nextStartDate);
		}

		public static (bool active, DateTimeOffset? time) NextWeeklyRepeatStartOrEnd(DateTimeOffset start, TimeSpan duration, DateTimeOffset? end, [GreaterThanOrEqualTo(1)] int repeatWeeks, [NotNull] IEnumerable<SafeZoneScheduleDay> selectedDays, DateTimeOffset reference, TimeZoneInfo tz)
		{
			if (selectedDays.IsEmpty())
				return (false, default);

			// Anchor for counting weeks: the start date moved back to Monday at local midnight.
			var initialStart = ChangeTimeOfDay(ChangeDayOfWeekBackward(start, SafeZoneScheduleDay.Monday, tz), TimeSpan.Zero, tz);


			var localReference = TimeZoneInfo.ConvertTime(reference, tz);
			var localStart = TimeZoneInfo.ConvertTime(start, tz);
			var localReferenceDay = (SafeZoneScheduleDay)localReference.DayOfWeek;
			var referenceDayIsSelected = selectedDays.Contains(localReferenceDay);
			var referenceTimeIsLaterThanStart = localReference.TimeOfDay >= localStart.TimeOfDay;

			// get the prev start date/time
			var prevDay = referenceDayIsSelected && referenceTimeIsLaterThanStart ? localReferenceDay : PreviousSelectedDay(localReferenceDay, selectedDays);
			var prevStartWithoutRepeat = ChangeTimeOfDay(ChangeDayOfWeekBackward(reference, prevDay, tz), localStart.TimeOfDay, tz);
			// Weeks from the anchor modulo repeatWeeks; non-zero means an off week. Example: 9
			// days with repeatWeeks 2 gives 1, so prevStart moves back 7 days.
			var prevUnadjustedDiff = DaysBetween(initialStart, prevStartWithoutRepeat, tz) / DaysInWeek % repeatWeeks;
			var prevDiffIsUnadjusted = prevUnadjustedDiff == 0;
			var prevStart = prevDiffIsUnadjusted ? prevStartWithoutRepeat : Add(prevStartWithoutRepeat, TimeSpan.FromDays(-(DaysInWeek * prevUnadjustedDiff)), tz);
			var prevEnd = Add(prevStart, duration, tz);

			// get the next start date/time
			var nextDay = referenceTimeIsLaterThanStart || !referenceDayIsSelected ? NextSelectedDay(localReferenceDay, selectedDays) : localReferenceDay;
			var nextStartWithoutRepeat = ChangeTimeOfDay(ChangeDayOfWeekForward(reference, nextDay, tz), localStart.TimeOfDay, tz);
			var nextUnadjustedDiff = DaysBetween(initialStart, nextStartWithoutRepeat, tz) / DaysInWeek % repeatWeeks;
			var nextDiffIsUnadjusted = nextUnadjustedDiff == 0;
			// Moves forward to the next on week. Example: diff 1 with repeatWeeks 3 adds 14 days.
			var nextStart = nextDiffIsUnadjusted ? nextStartWithoutRepeat : Add(nextStartWithoutRepeat, TimeSpan.FromDays(DaysInWeek * (repeatWeeks - nextUnadjustedDiff)), tz);

			// before prevStart
			if (prevStart < start)
				return (true, nextStart);

			// within the time window for prevStart
			if (reference < prevEnd)
				return (false, prevEnd);

			// after the end date for nextStart
			if (nextStart > end)
				return (false, default);

			return (true, nextStart);
		}
	}
}
