namespace SolteLio;

/// <summary>
/// Comparison helpers for float values that may differ by rounding.
/// </summary>
public static class FloatExtensions
{
    /// <summary>
    ///     Returns true if absolute difference between value and target is within the tolerance.
    /// </summary>
    public static bool TolerantEquals(this float f, float value, float tolerance) =>
        Math.Abs(f - value) <= tolerance;
}
