/*
 * Rejects null at the property, parameter or other location this attribute is placed on, as a
 * PostSharp location validation aspect: ValidateValue returns the exception built by
 * CreateArgumentNullException when the value is null, and returns null otherwise, which tells the
 * aspect that the value passed.
 */
using System;
using System.Diagnostics;
using SolteLio.Validation;
using PostSharp.Aspects;
using PostSharp.Reflection;

namespace SolteLio;

[DebuggerStepThrough]
[CLSCompliant(false)]
[AttributeUsage(AttributeTargets.Property | AttributeTargets.Parameter | AttributeTargets.Field | AttributeTargets.Method | AttributeTargets.ReturnValue | AttributeTargets.Class | AttributeTargets.Interface | AttributeTargets.Delegate)]
public sealed class NotNullAttribute : ArgumentValidatorAttribute, ILocationValidationAspect<object>
{
    #region ILocationValidationAspect<object> Members

    /// <summary>
    /// Validates the value.
    /// </summary>
    /// <param name="value">The value.</param>
    /// <param name="locationName">Name of the location.</param>
    /// <param name="locationKind">Kind of the location.</param>
    /// <param name="context"></param>
    /// <returns></returns>
    public Exception ValidateValue([ValidatedNotNull] object value, string locationName, LocationKind locationKind,
                                    LocationValidationContext context)
    {
        // Only null fails; any non-null object passes, including an empty string or an empty
        // collection.
        if (value == null)
            return CreateArgumentNullException(locationName, locationKind);

        return null;
    }

    #endregion
}
