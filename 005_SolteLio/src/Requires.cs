/*
 * Argument checks that throw the matching ArgumentException type when a value breaks its rule and
 * return quietly otherwise.
 */
using System;
using System.Diagnostics;

namespace SolteLio;

/// <summary>
/// Preconditions on arguments: each throws the ArgumentException (or derived one) naming the
/// parameter when the argument is not as required.
/// </summary>
[DebuggerStepThrough]
public static class Requires
{
    public static void NotNull<T>(T value, string parameterName)
        where T : class
        => Validate.Argument.IsNotNull(value, parameterName);

    public static void NotEmpty(string value, string parameterName)
    {
        // Null is tested first so that it yields ArgumentNullException instead of failing on
        // Length; a string of only whitespace passes.
        if (value == null)
            throw new ArgumentNullException(parameterName);
        if (value.Length == 0)
            throw new ArgumentException($"'{parameterName}' cannot be empty.", parameterName);
    }

    public static void GreaterThan<T>(T value, T bound, string parameterName)
        where T : IComparable<T>
    {
        // A value equal to the bound fails: GreaterThan(0, 0, ...) throws, while
        // GreaterThanOrEqualTo(0, 0, ...) passes.
        if (value.CompareTo(bound) <= 0)
            throw new ArgumentOutOfRangeException(parameterName, value, $"'{parameterName}' must be greater than {bound}.");
    }

    public static void GreaterThanOrEqualTo<T>(T value, T bound, string parameterName)
        where T : IComparable<T>
    {
        if (value.CompareTo(bound) < 0)
            throw new ArgumentOutOfRangeException(parameterName, value, $"'{parameterName}' must be greater than or equal to {bound}.");
    }
}
