/*
 * Names the sign tests on CompareTo as readable comparisons; each method reads only the sign of
 * CompareTo against the given values.
 */
namespace SolteLio;

/// <summary>
///     Provides a set of extension methods for an <see cref="System.IComparable{T}" />.
/// </summary>
public static class IComparableExtensions
{
    public static bool IsGreaterThan<T>([NotNull] this IComparable<T> comparable, T value) =>
        comparable.CompareTo(value) > 0;

    public static bool IsGreaterThanOrEqualTo<T>([NotNull] this IComparable<T> comparable, T value) =>
        comparable.CompareTo(value) >= 0;

    /// <summary>
    /// Both ends are excluded: for 5 with bounds 1 and 5, CompareTo(upperValue) is 0, so the result
    /// is false.
    /// </summary>
    public static bool IsInsideExclusiveBounds<T>([NotNull] this IComparable<T> comparable, T lowerValue, T upperValue) =>
        comparable.CompareTo(lowerValue) > 0 && comparable.CompareTo(upperValue) < 0;

    /// <summary>
    /// Both ends are included: the same 5 with bounds 1 and 5 gives true.
    /// </summary>
    public static bool IsInsideInclusiveBounds<T>([NotNull] this IComparable<T> comparable, T lowerValue, T upperValue) =>
        comparable.CompareTo(lowerValue) >= 0 && comparable.CompareTo(upperValue) <= 0;

    public static bool IsLessThan<T>([NotNull] this IComparable<T> comparable, T value) =>
        comparable.CompareTo(value) < 0;

    public static bool IsLessThanOrEqualTo<T>([NotNull] this IComparable<T> comparable, T value) =>
        comparable.CompareTo(value) <= 0;

    /// <summary>
    /// The bounds themselves are not outside: 5 with bounds 1 and 5 gives false.
    /// </summary>
    public static bool IsOutsideExclusiveBounds<T>([NotNull] this IComparable<T> comparable, T lowerValue, T upperValue) =>
        comparable.CompareTo(lowerValue) < 0 || comparable.CompareTo(upperValue) > 0;

    /// <summary>
    /// A value equal to either bound counts as outside here: 5 with bounds 1 and 5 gives true.
    /// </summary>
    public static bool IsOutsideInclusiveBounds<T>([NotNull] this IComparable<T> comparable, T lowerValue, T upperValue) =>
        comparable.CompareTo(lowerValue) <= 0 || comparable.CompareTo(upperValue) >= 0;
}
