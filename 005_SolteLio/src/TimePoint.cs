/*
 * Measures time as a count of 100-nanosecond ticks taken from a pluggable timestamp function, and
 * does arithmetic and comparisons on these values. By default the ticks come from
 * Stopwatch.GetTimestamp scaled into the unit DateTime and TimeSpan use, so a TimePoint difference
 * converts straight into a TimeSpan. An async-local function, when set, overrides the global one
 * for the current async flow. Equality and ordering go through the shared Equatable and Comparable
 * helpers.
 */
using System.Diagnostics;
using System;
using System.Threading;

namespace SolteLio {
    
    public struct TimePoint : IEquatableEx<TimePoint>, IComparableEx<TimePoint> {
        public static readonly TimePoint MaxValue = new TimePoint(long.MaxValue);

        public static readonly TimePoint MinValue = new TimePoint(0);

        /// <summary>
        /// Number of 100 ns ticks per Stopwatch tick. For example, a Stopwatch.Frequency of
        /// 1,000,000,000 gives 0.01.
        /// </summary>
        private static readonly double TickFrequency = Stopwatch.IsHighResolution ? 10000000D / Stopwatch.Frequency : 1D;

        /// <summary>
        /// Reads the Stopwatch and converts the raw count into 100 ns ticks, so it counts from an
        /// arbitrary start and not from a calendar epoch.
        /// </summary>
        public static readonly Func<long> DefaultGetTimestampFunction = () => GetDateTimeTicks(Stopwatch.GetTimestamp());

        /// <summary>
        /// Holds a per-async-flow override that flows into awaited continuations and child tasks
        /// started from the flow that set it.
        /// </summary>
        private static readonly AsyncLocal<Func<long>> AmbientGetTimestampFunctionField = new AsyncLocal<Func<long>>();

        private static Func<long> _globalGetTimestampFunction = DefaultGetTimestampFunction;

        public static TimePoint operator +(TimePoint left, TimeSpan right) {
            return left.Add(right);
        }

        public static bool operator ==(TimePoint left, TimePoint right) {
            return Equatable.Equals(left, right);
        }

        public static bool operator >(TimePoint left, TimePoint right) {
            return Comparable.GreaterThan(left, right);
        }

        public static bool operator >=(TimePoint left, TimePoint right) {
            // Built on the less-than operator, so it follows whatever order Comparable.LessThan
            // defines.
            return !(left < right);
        }

        public static bool operator !=(TimePoint left, TimePoint right) {
            return !(left == right);
        }

        public static bool operator <(TimePoint left, TimePoint right) {
            return Comparable.LessThan(left, right);
        }

        public static bool operator <=(TimePoint left, TimePoint right) {
            // Built on the greater-than operator, mirroring the greater-or-equal operator above.
            return !(left > right);
        }

        public static TimeSpan operator -(TimePoint left, TimePoint right) {
            return left.Subtract(right);
        }

        public static TimePoint operator -(TimePoint left, TimeSpan right) {
            return left.Subtract(right);
        }

        [NotNull]
        public static Func<long> GlobalGetTimestampFunction {
            get => _globalGetTimestampFunction;
            
            set => _globalGetTimestampFunction = value;
        }

        public static Func<long> GetTimestampFunction {
            // The ambient function wins whenever it is non-null for the current flow. Otherwise
            // the process-wide global function is used.
            get => AmbientGetTimestampFunction ?? GlobalGetTimestampFunction;
        }

        public static Func<long> AmbientGetTimestampFunction {
            get => AmbientGetTimestampFunctionField.Value;
            
            set => AmbientGetTimestampFunctionField.Value = value;
        }

        public static TimePoint Now {
            get => new TimePoint(GetTimestamp());
        }
        
        private static long GetDateTimeTicks(long timePointTicks) {
            // When the Stopwatch is not high-resolution its ticks are already 100 ns units, so no
            // scaling is applied.
            if (!Stopwatch.IsHighResolution) return timePointTicks;
            // Scales and truncates. For example, 5,000,000,000 Stopwatch ticks at 0.01 give
            // 50,000,000 ticks, which is 5 seconds.
            return (long)(timePointTicks * TickFrequency);
        }

        public static long GetTimestamp() {
            return GetTimestampFunction();
        }

        public TimePoint(long ticks) {
            Ticks = ticks;
        }

        public long Ticks { get; }
        
        public TimePoint Add(TimeSpan value) {
            // Adds TimeSpan ticks directly because both values use 100 ns units. The long addition
            // has no range check.
            return new TimePoint(Ticks + value.Ticks);
        }

        public override bool Equals(object obj) {
            return Equatable.Equals(this, obj);
        }

        public override int GetHashCode() {
            // Hashes only Ticks, so points with equal ticks hash alike.
            return Ticks.GetHashCode();
        }

        public TimePoint Subtract(TimeSpan value) {
            return new TimePoint(Ticks - value.Ticks);
        }

        public TimeSpan Subtract(TimePoint value) {
            // For example, 50,000,000 minus 20,000,000 ticks gives a TimeSpan of 3 seconds. The
            // result is negative when value is later.
            return TimeSpan.FromTicks(Ticks - value.Ticks);
        }

        public override string ToString() {
            return Ticks.ToStringInvariant();
        }

        public int CompareTo(TimePoint other) {
            return Comparable.CompareTo(this, other);
        }

        public bool Equals(TimePoint other) {
            return Equatable.Equals(this, other);
        }

        public bool EqualsMembers([NotNull] TimePoint other) {
            return CompareMembersTo(other) == 0;
        }

        public int CompareMembersTo([NotNull] TimePoint other) {
            return Ticks.CompareTo(other.Ticks);
        }
    }
}
