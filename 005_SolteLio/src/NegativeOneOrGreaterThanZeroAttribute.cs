using System;
using System.Diagnostics;
using SolteLio;
using SolteLio.Validation;
using PostSharp.Aspects;
using PostSharp.Reflection;

/// <summary>
/// Validation aspect that accepts -1 or any value above 0 and rejects 0 and every other negative
/// value. Integer widths are widened to long, so all of them share a single rule.
/// </summary>
[DebuggerStepThrough]
[CLSCompliant(false)]
[AttributeUsage(AttributeTargets.Property | AttributeTargets.Parameter)]
public sealed class NegativeOneOrGreaterThanZeroAttribute : ArgumentValidatorAttribute, ILocationValidationAspect<int>, ILocationValidationAspect<short>, ILocationValidationAspect<long>, ILocationValidationAspect<sbyte>, ILocationValidationAspect<double>
{
    /// <summary>
    /// Gets the error message core.
    /// </summary>
    /// <returns></returns>
    protected override string GetErrorMessageCore()
    {
        // The {0} placeholder is filled by the base class with the location name.
        return "{0} must be -1 or greater than 0.";
    }

    #region ILocationValidationAspect<double> Members

    /// <summary>
    /// Validates the value.
    /// </summary>
    /// <param name="value">The value.</param>
    /// <param name="locationName">Name of the location.</param>
    /// <param name="locationKind">Kind of the location.</param>
    /// <param name="context"></param>
    /// <returns></returns>
    public Exception ValidateValue(double value, string locationName, LocationKind locationKind,
                                    LocationValidationContext context)
    {
        // Because the tolerance is double.Epsilon, in practice only an exact -1.0 passes the
        // sentinel check. For example, -1.0000001 is rejected, while 0.5 is accepted. NaN fails
        // both comparisons, so it is not rejected here.
        if (!value.TolerantEquals(-1, double.Epsilon) && value <= 0)
            return CreateArgumentOutOfRangeException(value, locationName, locationKind);

        return null;
    }

    #endregion

    #region ILocationValidationAspect<int> Members

    /// <summary>
    /// Validates the value.
    /// </summary>
    /// <param name="value">The value.</param>
    /// <param name="locationName">Name of the location.</param>
    /// <param name="locationKind">Kind of the location.</param>
    /// <param name="context"></param>
    /// <returns></returns>
    public Exception ValidateValue(int value, string locationName, LocationKind locationKind,
                                    LocationValidationContext context)
    {
        // Widening to long cannot lose any value, so int, short and sbyte all follow the same rule
        // as long.
        return ValidateValue((long)value, locationName, locationKind, context);
    }

    #endregion

    #region ILocationValidationAspect<long> Members

    /// <summary>
    /// Validates the value.
    /// </summary>
    /// <param name="value">The value.</param>
    /// <param name="locationName">Name of the location.</param>
    /// <param name="locationKind">Kind of the location.</param>
    /// <param name="context"></param>
    /// <returns></returns>
    public Exception ValidateValue(long value, string locationName, LocationKind locationKind,
                                    LocationValidationContext context)
    {
        // -1 is the only non-positive value that is allowed. For example, 0 and -2 both fail.
        if (value != -1 && value <= 0)
            return CreateArgumentOutOfRangeException(value, locationName, locationKind);

        return null;
    }

    #endregion

    #region ILocationValidationAspect<sbyte> Members

    /// <summary>
    /// Validates the value.
    /// </summary>
    /// <param name="value">The value.</param>
    /// <param name="locationName">Name of the location.</param>
    /// <param name="locationKind">Kind of the location.</param>
    /// <param name="context"></param>
    /// <returns></returns>
    public Exception ValidateValue(sbyte value, string locationName, LocationKind locationKind,
                                    LocationValidationContext context)
    {
        return ValidateValue((long)value, locationName, locationKind, context);
    }

    #endregion

    #region ILocationValidationAspect<short> Members

    /// <summary>
    /// Validates the value.
    /// </summary>
    /// <param name="value">The value.</param>
    /// <param name="locationName">Name of the location.</param>
    /// <param name="locationKind">Kind of the location.</param>
    /// <param name="context"></param>
    /// <returns></returns>
    public Exception ValidateValue(short value, string locationName, LocationKind locationKind,
                                    LocationValidationContext context)
    {
        return ValidateValue((long)value, locationName, locationKind, context);
    }

    #endregion
}
