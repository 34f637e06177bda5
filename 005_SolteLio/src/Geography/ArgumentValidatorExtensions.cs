using System.Diagnostics;
using SolteLio.Validation;

namespace SolteLio.Geography;

/// <summary>
///     Contains the set of static extension methods for the <see cref="ArgumentValidator" /> class for validating
///     location values.
/// </summary>
[DebuggerStepThrough]
public static class ArgumentValidatorExtensions
{
    #region Methods

    /// <summary>
    ///     Determines whether the specified bearing is within the valid range for a <see cref="GeoRadar" />. Specifically,
    ///     <paramref name="value" /> must greater than or equal to 0 and less than or equal to 360.
    /// </summary>
    /// <param name="validator">The <see cref="ArgumentValidator" /> used for validation.</param>
    /// <param name="name">The name of the argument being validated.</param>
    /// <param name="value">The argument being validated.</param>
    /// <returns>The validated <paramref name="value" /> argument.</returns>
    /// <exception cref="ArgumentOutOfRangeException"><paramref name="value" /> is not a valid bearing.</exception>
    public static double IsValidBearing(this ArgumentValidator validator, string name, double value) =>
        Validate.Argument.IsInsideInclusiveBounds(name, value, 0, 360);

    /// <summary>
    ///     Determines whether the specified <paramref name="value" /> is within the valid range of <see cref="GeoCoordinates2D.Latitude" />
    ///     values. Specifically, <paramref name="value" /> must be greater than or equal to -90 and less than or equal to 90.
    /// </summary>
    /// <param name="validator">The <see cref="ArgumentValidator" /> used for validation.</param>
    /// <param name="name">The name of the argument being validated.</param>
    /// <param name="value">The argument being validated.</param>
    /// <returns>The valid latitude <paramref name="value" />.</returns>
    /// <exception cref="ArgumentOutOfRangeException"><paramref name="value" /> does not represent a valid latitude value.</exception>
    public static Double IsValidLatitude(this ArgumentValidator validator, String name, double value) => Validate.Argument.IsInsideInclusiveBounds(name, value, -90, 90);

    /// <summary>
    ///     Determines whether the specified <paramref name="value" /> is within the valid range of <see cref="GeoCoordinates2D.Longitude" />
    ///     values. Specifically, <paramref name="value" /> must be greater than or equal to -180 and less than or equal to 180.
    /// </summary>
    /// <param name="validator">The <see cref="ArgumentValidator" /> used for validation.</param>
    /// <param name="name">The name of the argument being validated.</param>
    /// <param name="value">The argument being validated.</param>
    /// <returns>The value</returns>
    /// <exception cref="ArgumentOutOfRangeException"><paramref name="value" /> does not represent a valid longitude value.</exception>
    public static Double IsValidLongitude(this ArgumentValidator validator, String name, double value) => Validate.Argument.IsInsideInclusiveBounds(name, value, -180, 180);

    /// <summary>
    ///     Determines whether the specified <paramref name="value" /> is within the valid range of <see cref="GeoCoordinates2D.Latitude" />
    ///     values. Specifically, <paramref name="value" /> must be greater than or equal to -90 and less than or equal to 90.
    /// </summary>
    /// <param name="validator">The <see cref="ArgumentValidator" /> used for validation.</param>
    /// <param name="name">The name of the argument being validated.</param>
    /// <param name="value">The argument being validated.</param>
    /// <returns>The valid latitude <paramref name="value" />.</returns>
    /// <exception cref="ArgumentNullException"><paramref name="value" /> is <see langword="null" />.</exception>
    /// <exception cref="ArgumentOutOfRangeException"><paramref name="value" /> does not represent a valid latitude value.</exception>
    public static Double IsValidLatitude(this ArgumentValidator validator, String name, Double? value)
    {
        // The null check runs first so that a missing value reports a null argument rather than an
        // out-of-range one, and so that value.Value below cannot throw.
        Validate.Argument.IsNotNull(name, value);
        // Both bounds are inclusive, so -90 and 90 pass; the validator's return value is dropped
        // and value.Value is returned instead to give a non-nullable result.
        Validate.Argument.IsInsideInclusiveBounds(name, value, -90, 90);
        // Reached only after both checks pass, so the nullable always holds a value here.
        return value.Value;
    }

    /// <summary>
    ///     Determines whether the specified <paramref name="value" /> is within the valid range of <see cref="GeoCoordinates2D.Longitude" />
    ///     values. Specifically, <paramref name="value" /> must be greater than or equal to -180 and less than or equal to 180.
    /// </summary>
    /// <param name="validator">The <see cref="ArgumentValidator" /> used for validation.</param>
    /// <param name="name">The name of the argument being validated.</param>
    /// <param name="value">The argument being validated.</param>
    /// <returns>The valid longitude <paramref name="value" />.</returns>
    /// <exception cref="ArgumentNullException"><paramref name="value" /> is <see langword="null" />.</exception>
    /// <exception cref="ArgumentOutOfRangeException"><paramref name="value" /> does not represent a valid longitude value.</exception>
    public static Double IsValidLongitude(this ArgumentValidator validator, String name, Double? value)
    {
        // Checked before the range so that null is reported as a missing argument, and so that
        // value.Value below is guarded.
        Validate.Argument.IsNotNull(name, value);
        // Inclusive bounds: -180 and 180 are both accepted, so the antimeridian can be written
        // either way.
        Validate.Argument.IsInsideInclusiveBounds(name, value, -180, 180);
        // Unwrapped only after the null and range checks have both passed.
        return value.Value;
    }

    /// <summary>
    ///     The bounds check for a nullable value: a value that is present must lie inside the inclusive bounds; null
    ///     passes, as the null check is separate.
    /// </summary>
    private static T? IsInsideInclusiveBounds<T>(this ArgumentValidator validator, String name, T? value, T lowerBound, T upperBound)
        where T : struct, IComparable<T>
    {
        if (value.HasValue)
        {
            validator.IsInsideInclusiveBounds(name, value.Value, lowerBound, upperBound);
        }

        return value;
    }

    #endregion
}
