namespace SolteLio
{
    /// <summary>
    /// Provides extensions for <see cref="double"/> type.
    /// </summary>
    public static class DoubleExtensions
    {
        /// <summary>
        /// Checks if the value is equals to a value within a certain tolerance.
        /// </summary>
        /// <param name="d">Double to check.</param>
        /// <param name="value">The value to check for.</param>
        /// <param name="tolerance">The tolerance the values may differ.</param>
        /// <returns>If the values are within the tolerance.</returns>
        public static bool TolerantEquals(this double? d, double value, double tolerance) =>
            d.HasValue && Math.Abs(d.Value - value) <= tolerance;

        /// <summary>
        /// Checks if the value is equals to a value within a certain tolerance.
        /// </summary>
        /// <param name="d">Double to check.</param>
        /// <param name="value">The value to check for.</param>
        /// <param name="tolerance">The tolerance the values may differ.</param>
        /// <returns>If the values are within the tolerance.</returns>
        public static bool TolerantEquals(this double? d, double? value, double tolerance) =>
            (d.HasValue == false) ? !value.HasValue : (value.HasValue) && Math.Abs(d.Value - value.Value) <= tolerance;

        /// <summary>
        /// Checks if the value is equals to a value within a certain tolerance.
        /// </summary>
        /// <param name="d">Double to check.</param>
        /// <param name="value">The value to check for.</param>
        /// <param name="tolerance">The tolerance the values may differ.</param>
        /// <returns>If the values are within the tolerance.</returns>
        public static bool TolerantEquals(this double d, double value, double tolerance) =>
            Math.Abs(d - value) <= tolerance;

        /// <summary>
        /// Checks if the value is equals to a value within <see cref="DefaultTolerance"/>.
        /// </summary>
        public static bool TolerantEquals(this double d, double value) =>
            TolerantEquals(d, value, DefaultTolerance);

        /// <summary>
        /// The tolerance of <see cref="TolerantEquals(double, double)"/>.
        /// </summary>
        public const double DefaultTolerance = 1e-9;

        /// <summary>
        /// Converts to <typeparamref name="T"/>, dropping the fractional part.
        /// </summary>
        public static T Truncate<T>(this double d) where T : System.Numerics.INumberBase<T> =>
            T.CreateTruncating(d);
    }
}
