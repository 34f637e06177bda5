using System;
using System.Diagnostics;
using SolteLio;
using SolteLio.Validation;
using PostSharp.Aspects;
using PostSharp.Reflection;

/// <summary>
/// Rejects a value equal to the configured constant. The constructor decides whether the constant
/// is stored as a long or a double, and only one of the two properties is ever set.
/// </summary>
[DebuggerStepThrough]
[CLSCompliant(false)]
[AttributeUsage(AttributeTargets.Property | AttributeTargets.Parameter)]
public sealed class NotEqualToAttribute : ArgumentValidatorAttribute,
    ILocationValidationAspect<float>,
    ILocationValidationAspect<double>,
    ILocationValidationAspect<int>,
    ILocationValidationAspect<short>,
    ILocationValidationAspect<long>,
    ILocationValidationAspect<sbyte>,
    ILocationValidationAspect<float?>,
    ILocationValidationAspect<double?>,
    ILocationValidationAspect<int?>,
    ILocationValidationAspect<short?>,
    ILocationValidationAspect<long?>,
    ILocationValidationAspect<sbyte?>
{
    /// <summary>
    /// An integer constant is kept as a long so that integral arguments can be compared exactly,
    /// without rounding through double.
    /// </summary>
    public NotEqualToAttribute(long value)
    {
        LongValue = value;
    }

    /// <summary>
    /// A double constant is compared using the tolerant equality below.
    /// </summary>
    public NotEqualToAttribute(double value)
    {
        DoubleValue = value;
    }

    private double? DoubleValue { get; }
    private long? LongValue { get; }

    /// <summary>
    /// Gets the error message core.
    /// </summary>
    /// <returns></returns>
    protected override string GetErrorMessageCore()
    {
        // {4} is the first entry from GetErrorMessageArgumentsCore. This assumes the base class
        // places custom arguments after its own four.
        return "{0} must be not be equal to {4}.";
    }

    /// <summary>
    /// Gets the error message arguments core.
    /// </summary>
    /// <returns></returns>
    protected override object[] GetErrorMessageArgumentsCore()
    {
        // A long constant is shown as a double in the message, so 5 shows as 5 and a very large
        // long may lose its last digits when displayed.
        return new object[]
        {
            LongValue != null ? (double) LongValue : DoubleValue
        };
    }

    #region ILocationValidationAspect<double?> Members

    /// <summary>
    /// Validates the value.
    /// </summary>
    /// <param name="value">The value.</param>
    /// <param name="locationName">Name of the location.</param>
    /// <param name="locationKind">Kind of the location.</param>
    /// <param name="context"></param>
    /// <returns></returns>
    public Exception ValidateValue(double? value, string locationName, LocationKind locationKind,
                                    LocationValidationContext context)
    {
        // A null nullable value is never rejected by this attribute. Combine it with NotNull if
        // null must fail.
        if (value.HasValue)
            return ValidateValue(value.Value, locationName, locationKind, context);

        return null;
    }

    #endregion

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
        // Only one of the two branches can run, because each constructor sets a single property.
        if (this.LongValue.HasValue)
        {
            // The long constant is converted to double here. A constant above 2^53 may round, so
            // nearby doubles could compare as equal.
            if (value.TolerantEquals((double)this.LongValue.Value, double.Epsilon))
                return CreateArgumentOutOfRangeException(value, locationName, locationKind);
        }

        if (this.DoubleValue.HasValue)
        {
            if (value.TolerantEquals(this.DoubleValue.Value, double.Epsilon))
                return CreateArgumentOutOfRangeException(value, locationName, locationKind);
        }

        return null;
    }

    #endregion

    #region ILocationValidationAspect<float?> Members

    /// <summary>
    /// Validates the value.
    /// </summary>
    /// <param name="value">The value.</param>
    /// <param name="locationName">Name of the location.</param>
    /// <param name="locationKind">Kind of the location.</param>
    /// <param name="context"></param>
    /// <returns></returns>
    public Exception ValidateValue(float? value, string locationName, LocationKind locationKind,
                                    LocationValidationContext context)
    {
        // A float is widened to double before comparing, so 0.1f becomes 0.100000001490116. It
        // therefore does not match a double constant of 0.1.
        return ValidateValue((double?) value, locationName, locationKind, context);
    }

    #endregion

    #region ILocationValidationAspect<float> Members

    /// <summary>
    /// Validates the value.
    /// </summary>
    /// <param name="value">The value.</param>
    /// <param name="locationName">Name of the location.</param>
    /// <param name="locationKind">Kind of the location.</param>
    /// <param name="context"></param>
    /// <returns></returns>
    public Exception ValidateValue(float value, string locationName, LocationKind locationKind,
                                    LocationValidationContext context)
    {
        return ValidateValue((double)value, locationName, locationKind, context);
    }

    #endregion

    #region ILocationValidationAspect<int?> Members

    /// <summary>
    /// Validates the value.
    /// </summary>
    /// <param name="value">The value.</param>
    /// <param name="locationName">Name of the location.</param>
    /// <param name="locationKind">Kind of the location.</param>
    /// <param name="context"></param>
    /// <returns></returns>
    public Exception ValidateValue(int? value, string locationName, LocationKind locationKind,
                                    LocationValidationContext context)
    {
        // Nullable integers are widened and then pass through the long? null check.
        return ValidateValue((long?) value, locationName, locationKind, context);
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
        return ValidateValue((long)value, locationName, locationKind, context);
    }

    #endregion

    #region ILocationValidationAspect<long?> Members

    /// <summary>
    /// Validates the value.
    /// </summary>
    /// <param name="value">The value.</param>
    /// <param name="locationName">Name of the location.</param>
    /// <param name="locationKind">Kind of the location.</param>
    /// <param name="context"></param>
    /// <returns></returns>
    public Exception ValidateValue(long? value, string locationName, LocationKind locationKind,
                                    LocationValidationContext context)
    {
        // As with double?, null is let through.
        if (value.HasValue)
            return ValidateValue(value.Value, locationName, locationKind, context);

        return null;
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
        if (this.LongValue.HasValue)
        {
            // A long compared with a long constant uses exact equality, so no precision is lost.
            if (value == this.LongValue.Value)
                return CreateArgumentOutOfRangeException(value, locationName, locationKind);
        }

        if (this.DoubleValue.HasValue)
        {
            // When the constant is a double, an integer value only matches if the constant is a
            // whole number. For example, a constant of 3.0 rejects 3, and a constant of 3.5
            // rejects nothing integral.
            if (this.DoubleValue.Value.TolerantEquals((double)value, double.Epsilon))
                return CreateArgumentOutOfRangeException(value, locationName, locationKind);
        }

        return null;
    }

    #endregion

    #region ILocationValidationAspect<sbyte?> Members

    /// <summary>
    /// Validates the value.
    /// </summary>
    /// <param name="value">The value.</param>
    /// <param name="locationName">Name of the location.</param>
    /// <param name="locationKind">Kind of the location.</param>
    /// <param name="context"></param>
    /// <returns></returns>
    public Exception ValidateValue(sbyte? value, string locationName, LocationKind locationKind,
                                    LocationValidationContext context)
    {
        return ValidateValue((long?)value, locationName, locationKind, context);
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

    #region ILocationValidationAspect<short?> Members

    /// <summary>
    /// Validates the value.
    /// </summary>
    /// <param name="value">The value.</param>
    /// <param name="locationName">Name of the location.</param>
    /// <param name="locationKind">Kind of the location.</param>
    /// <param name="context"></param>
    /// <returns></returns>
    public Exception ValidateValue(short? value, string locationName, LocationKind locationKind,
                                    LocationValidationContext context)
    {
        return ValidateValue((long?)value, locationName, locationKind, context);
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
