using System;
using System.Diagnostics;
using System.Linq;
using SolteLio.Validation;
using PostSharp.Aspects;
using PostSharp.Reflection;

/// <summary>
/// Accepts only a string that matches one of the constructor values exactly, using ordinal and
/// case-sensitive comparison.
/// </summary>
[DebuggerStepThrough]
[CLSCompliant(false)]
[AttributeUsage(AttributeTargets.Property | AttributeTargets.Parameter)]
public sealed class OneOfAttribute : ArgumentValidatorAttribute, ILocationValidationAspect<string>
{
    /// <summary>
    /// With no arguments, the params array is empty, so every value is rejected.
    /// </summary>
    public OneOfAttribute(params string[] values)
    {
        this.Values = values;
    }

    private string[] Values { get; }

    /// <summary>
    /// Gets the error message core.
    /// </summary>
    /// <returns></returns>
    protected override string GetErrorMessageCore()
    {
        return "{0} must be one of {4}.";
    }

    /// <summary>
    /// Gets the error message arguments core.
    /// </summary>
    /// <returns></returns>
    protected override object[] GetErrorMessageArgumentsCore()
    {
        // The allowed values are listed in the message in declaration order, for example "a, b,
        // c".
        string values = string.Join(", ", this.Values);

        return new object[]
        {
            values
        };
    }

    #region ILocationValidationAspect<string> Members

    /// <summary>
    /// Validates the value.
    /// </summary>
    /// <param name="value">The value.</param>
    /// <param name="locationName">Name of the location.</param>
    /// <param name="locationKind">Kind of the location.</param>
    /// <param name="context"></param>
    /// <returns></returns>
    public Exception ValidateValue(string value, string locationName, LocationKind locationKind,
                                    LocationValidationContext context)
    {
        // Null passes only when null is among the values, which happens if it was given
        // explicitly.
        if (!this.Values.Contains(value))
            return CreateArgumentOutOfRangeException(value, locationName, locationKind);

        return null;
    }

    #endregion
}
