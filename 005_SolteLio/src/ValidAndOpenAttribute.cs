using System;
using System.Diagnostics;
using System.Runtime.InteropServices;
using SolteLio.Validation;
using PostSharp.Aspects;
using PostSharp.Reflection;

/// <summary>
/// Rejects null, invalid and already-closed handles before they reach native calls.
/// </summary>
[DebuggerStepThrough]
[CLSCompliant(false)]
[AttributeUsage(AttributeTargets.Property | AttributeTargets.Parameter)]
public sealed class ValidAndOpenAttribute : ArgumentValidatorAttribute,
    ILocationValidationAspect<SafeHandle>
{
    /// <summary>
    /// Gets the error message core.
    /// </summary>
    /// <returns></returns>
    protected override string GetErrorMessageCore()
    {
        return "{0} must a valid and open handle.";
    }

    #region ILocationValidationAspect<SafeHandle> Members

    /// <summary>
    /// Validates the value.
    /// </summary>
    /// <param name="value">The value.</param>
    /// <param name="locationName">Name of the location.</param>
    /// <param name="locationKind">Kind of the location.</param>
    /// <param name="context"></param>
    /// <returns></returns>
    public Exception ValidateValue([ValidatedNotNull] SafeHandle value, string locationName, LocationKind locationKind,
                                    LocationValidationContext context)
    {
        if (value == null)
            return CreateArgumentNullException(locationName, locationKind);

        // IsInvalid and IsClosed are separate states, so both are checked. A closed handle may
        // still hold a valid-looking value.
        if (value.IsInvalid || value.IsClosed)
            return CreateArgumentException(value, locationName, locationKind);

        return null;
    }

    #endregion
}
