using System;
using System.Diagnostics;
using SolteLio.Validation;
using PostSharp.Aspects;
using PostSharp.Reflection;

/// <summary>
/// Requires DateTimeKind.Utc. Local and Unspecified both fail, even when the clock value happens to
/// equal UTC.
/// </summary>
[DebuggerStepThrough]
[CLSCompliant(false)]
[AttributeUsage(AttributeTargets.Property | AttributeTargets.Parameter)]
public sealed class UtcAttribute : ArgumentValidatorAttribute,
    ILocationValidationAspect<DateTime>,
    ILocationValidationAspect<DateTime?>
{
    /// <summary>
    /// By default a null DateTime? is rejected.
    /// </summary>
    public UtcAttribute()
    {
        AllowNull = false;
    }

    public UtcAttribute(bool allowNull)
    {
        AllowNull = allowNull;
    }

    public bool AllowNull { get; set; }

    /// <summary>
    /// Gets the error message core.
    /// </summary>
    /// <returns></returns>
    protected override string GetErrorMessageCore()
    {
        return "{0} must be an UTC DateTime.";
    }

    #region ILocationValidationAspect<DateTime?> Members

    /// <summary>
    /// Validates the value.
    /// </summary>
    /// <param name="value">The value.</param>
    /// <param name="locationName">Name of the location.</param>
    /// <param name="locationKind">Kind of the location.</param>
    /// <param name="context"></param>
    /// <returns></returns>
    public Exception ValidateValue(DateTime? value, string locationName, LocationKind locationKind,
                                    LocationValidationContext context)
    {
        // Null is rejected here only when AllowNull is false. A present value must always be UTC,
        // whatever AllowNull says.
        if (!AllowNull && !value.HasValue)
            return CreateArgumentNullException(locationName, locationKind);

        if (value.HasValue)
        {
            if (value.Value.Kind != DateTimeKind.Utc)
                return CreateArgumentException(value, locationName, locationKind);
        }

        return null;
    }

    #endregion

    #region ILocationValidationAspect<DateTime> Members

    /// <summary>
    /// Validates the value.
    /// </summary>
    /// <param name="value">The value.</param>
    /// <param name="locationName">Name of the location.</param>
    /// <param name="locationKind">Kind of the location.</param>
    /// <param name="context"></param>
    /// <returns></returns>
    public Exception ValidateValue(DateTime value, string locationName, LocationKind locationKind,
                                    LocationValidationContext context)
    {
        // A non-nullable DateTime cannot be null, so AllowNull has no effect on this overload.
        // default(DateTime) has Kind Unspecified and fails.
        if (value.Kind != DateTimeKind.Utc)
            return CreateArgumentException(value, locationName, locationKind);

        return null;
    }

    #endregion
}
