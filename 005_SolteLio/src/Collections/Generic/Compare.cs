using System.Collections.Generic;
using System.Linq;
using PostSharp.Patterns.Contracts;

namespace SolteLio.Collections.Generic
{
    /// <summary>
    /// Calculate the lowest or highest of two or more values.
    /// </summary>
    public static class Compare
    {
        /// <summary>
        /// Bounds a value within a range.
        /// </summary>
        /// <typeparam name="T">The type of the value and range members.</typeparam>
        /// <param name="value">The value to bound.</param>
        /// <param name="lower">The lower bound.</param>
        /// <param name="upper">The upper bound.</param>
        /// <returns><pararef name="lower"/> if <paramref name="value"/> is lower than <paramref name="lower"/>,
        /// <pararef name="upper"/> if <paramref name="value"/> is greater than <paramref name="upper"/>,
        /// or otherwise <paramref name="value"/>.</returns>
        public static T Bound<T>(this T value, T lower, T upper)
        {
            return Bound(value, lower, upper, Comparer<T>.Default);
        }

        /// <summary>
        /// Bounds a value within a range.
        /// </summary>
        /// <typeparam name="T">The type of the value and range members.</typeparam>
        /// <param name="value">The value to bound.</param>
        /// <param name="lower">The lower bound.</param>
        /// <param name="upper">The upper bound.</param>
        /// <param name="comparer">The comparer to use to compare the <paramref name="value"/> to the boundaries.</param>
        /// <returns>
        /// <paramref name="lower" /> if <paramref name="value" /> is lower than <paramref name="lower" />,
        /// <paramref name="upper" /> if <paramref name="value" /> is greater than <paramref name="upper" />,
        /// or otherwise <paramref name="value" />.
        /// </returns>
        public static T Bound<T>(T value, T lower, T upper, [NotNull] IComparer<T> comparer)
        {
            // The lower bound is tested first, so if lower is greater than upper, any value below
            // lower returns lower and the upper bound is never checked. For example, Bound(5, 10,
            // 3) returns 10.
            if (comparer.IsLessThan(value, lower)) return lower;
            // A value equal to a bound is neither less nor greater, so it is returned unchanged.
            // For example, Bound(10, 0, 10) returns 10.
            if (comparer.IsGreaterThan(value, upper)) return upper;

            return value;
        }

        /// <summary>
        /// Bounds a nullable value within a range.
        /// </summary>
        /// <typeparam name="T">The value and range member type.</typeparam>
        /// <param name="value">The value to bound.</param>
        /// <param name="lower">The lower bound.</param>
        /// <param name="upper">The upper bound.</param>
        /// <returns><pararef name="lower"/> if <paramref name="value"/> is lower than <paramref name="lower"/>,
        /// <pararef name="upper"/> if <paramref name="value"/> is greater than <paramref name="upper"/>,
        /// or otherwise <paramref name="value"/> (which may be <see langword="null"/>).</returns>
        public static T? BoundOrNull<T>(this T? value, T lower, T upper) where T : struct
        {
            return BoundOrNull(value, lower, upper, Comparer<T?>.Default);
        }

        /// <summary>
        /// Bounds a value within a range.
        /// </summary>
        /// <typeparam name="T">The value and range member type.</typeparam>
        /// <param name="value">The value to bound.</param>
        /// <param name="lower">The lower bound.</param>
        /// <param name="upper">The upper bound.</param>
        /// <param name="comparer">The comparer to use to compare the <paramref name="value" /> to the boundaries.</param>
        /// <returns>
        /// <paramref name="lower" /> if <paramref name="value" /> is lower than <paramref name="lower" />,
        /// <paramref name="upper" /> if <paramref name="value" /> is greater than <paramref name="upper" />,
        /// or otherwise <paramref name="value" /> (which may be <see langword="null"/>).
        /// </returns>
        public static T? BoundOrNull<T>(T? value, T lower, T upper, [NotNull] IComparer<T?> comparer) where T : struct
        {
            // A null value is returned as null before any comparison, so null is never clamped up
            // to the lower bound, even though the default nullable comparer ranks null below every
            // value.
            if (value == null) return default(T?);

            // The bounds are lifted to T? here, so the comparer sees three non-null nullable
            // values.
            if (comparer.IsLessThan(value, lower)) return lower;
            if (comparer.IsGreaterThan(value, upper)) return upper;

            return value;
        }

        /// <summary>
        /// Returns the greater of two values using the default comparer.
        /// </summary>
        /// <typeparam name="T">The value type.</typeparam>
        /// <param name="value1">The first value.</param>
        /// <param name="value2">The second value.</param>
        /// <returns><paramref name="value1"/> if it is greater than or equal to <paramref name="value2"/>,
        /// otherwise <paramref name="value2"/>.</returns>
        public static T Max<T>(T value1, T value2)
        {
            // On a tie value1 wins, so Max(a, b) returns the first argument when the two compare
            // equal.
            return Comparer<T>.Default.Compare(value1, value2) >= 0
                ? value1
                : value2;
        }

        /// <summary>
        /// Returns the greater of two values using a specified comparer.
        /// </summary>
        /// <typeparam name="T">The value type.</typeparam>
        /// <param name="value1">The first value.</param>
        /// <param name="value2">The second value.</param>
        /// <param name="comparer">The comparer.</param>
        /// <returns><paramref name="value1"/> if it is greater than or equal to <paramref name="value2"/>,
        /// otherwise <paramref name="value2"/>.</returns>
        public static T Max<T>(T value1, T value2, [NotNull] IComparer<T> comparer)
        {
            return comparer.Compare(value1, value2) >= 0
                ? value1
                : value2;
        }

        /// <summary>
        /// Returns the greatest of a set of values using the default comparer.
        /// </summary>
        /// <typeparam name="T">The value type.</typeparam>
        /// <param name="values">The sequence of values to evaluate.</param>
        /// <returns>The greatest value.</returns>
        public static T Max<T>(params T[] values)
        {
            return Max(values, Comparer<T>.Default);
        }

        /// <summary>
        /// Returns the greatest of a set of values using a specified comparer.
        /// </summary>
        /// <typeparam name="T">The value type.</typeparam>
        /// <param name="values">The sequence of values to evaluate.</param>
        /// <param name="comparer">The comparer to use. Note the first value is returned if two or more are of equal value as calculated by this comparer.</param>
        /// <returns>The greatest value.</returns>
        public static T Max<T>([NotEmpty] IEnumerable<T> values, [NotNull] IComparer<T> comparer)
        {
            // First() enumerates the sequence once and Skip(1) enumerates it again, so the source
            // must yield the same items on each pass. An empty sequence fails here, or earlier in
            // the NotEmpty contract.
            var result = values.First();
            foreach (var value in values.Skip(1))
            {
                // A strict greater-than keeps the earliest of several equal maxima.
                if (comparer.Compare(value, result) > 0)
                {
                    result = value;
                }
            }

            return result;
        }

        /// <summary>
        /// Returns the greatest of a set of values using the default comparer.
        /// </summary>
        /// <typeparam name="T">The value type.</typeparam>
        /// <param name="values">The sequence of values to evaluate.</param>
        /// <returns>The greatest value.</returns>
        public static T Max<T>(IEnumerable<T> values)
        {
            return Max(values, Comparer<T>.Default);
        }

        /// <summary>
        /// Returns the lesser of two values using the default comparer.
        /// </summary>
        /// <typeparam name="T">The value type.</typeparam>
        /// <param name="value1">The first value.</param>
        /// <param name="value2">The second value.</param>
        /// <returns><paramref name="value1"/> if it is lesser than than <paramref name="value2"/>,
        /// otherwise <paramref name="value2"/>.</returns>
        public static T Min<T>(this T value1, T value2)
        {
            // On a tie value2 wins, which is the opposite of Max: Min(a, b) returns the second
            // argument when the two compare equal.
            return Comparer<T>.Default.Compare(value1, value2) < 0
                ? value1
                : value2;
        }

        /// <summary>
        /// Returns the lowest of a set of values using the default comparer.
        /// </summary>
        /// <typeparam name="T">The value type.</typeparam>
        /// <param name="values">The sequence of values to evaluate.</param>
        /// <returns>The lowest value.</returns>
        public static T Min<T>(params T[] values)
        {
            return Min(values, Comparer<T>.Default);
        }

        /// <summary>
        /// Returns the lowest of a set of values using an alternative comparer.
        /// </summary>
        /// <typeparam name="T">The value type.</typeparam>
        /// <param name="values">The sequence of values to evaluate.</param>
        /// <param name="comparer">The comparer to use. Note the first value is returned if two or more are of equal value as calculated by this comparer.</param>
        /// <returns>The lowest value.</returns>
        public static T Min<T>([NotEmpty] IEnumerable<T> values, [NotNull] IComparer<T> comparer)
        {
            var result = values.First();
            foreach (var value in values.Skip(1))
            {
                // A strict less-than keeps the earliest of several equal minima, unlike the
                // two-argument Min, which keeps the later one.
                if (comparer.Compare(value, result) < 0)
                {
                    result = value;
                }
            }

            return result;
        }

        /// <summary>
        /// Returns the lowest of a set of values using the default comparer.
        /// </summary>
        /// <typeparam name="T">The value type.</typeparam>
        /// <param name="values">The sequence of values to evaluate.</param>
        /// <returns>The lowest value.</returns>
        public static T Min<T>(IEnumerable<T> values)
        {
            return Min(values, Comparer<T>.Default);
        }

        /// <summary>
        /// Returns the lesser of two values using a specified comparer.
        /// </summary>
        /// <typeparam name="T">The value type.</typeparam>
        /// <param name="value1">The first value.</param>
        /// <param name="value2">The second value.</param>
        /// <param name="comparer">The comparer.</param>
        /// <returns><paramref name="value1"/> if it is lesser than than <paramref name="value2"/>,
        /// otherwise <paramref name="value2"/>.</returns>
        public static T Min<T>(T value1, T value2, [NotNull] IComparer<T> comparer)
        {
            // On a tie value2 is returned, the same as the two-argument Min that uses the default
            // comparer.
            return comparer.Compare(value1, value2) < 0
                ? value1
                : value2;
        }
    }
}
