using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using SolteLio.Validation;
using PostSharp.Aspects;
using PostSharp.Reflection;

/// <summary>
/// Rejects null, empty strings, and sequences that produce no elements. Strings are also
/// IEnumerable, but they get their own overload so that no enumerator is needed for them.
/// </summary>
[DebuggerStepThrough]
[CLSCompliant(false)]
[AttributeUsage(AttributeTargets.Property | AttributeTargets.Parameter)]
public sealed class NotEmptyAttribute : ArgumentValidatorAttribute, ILocationValidationAspect<string>, ILocationValidationAspect<IEnumerable>
{
    /// <summary>
    /// Gets the error message core.
    /// </summary>
    /// <returns></returns>
    protected override string GetErrorMessageCore()
    {
        return "{0} cannot be null or empty.";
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
    public Exception ValidateValue([ValidatedNotNull] IEnumerable value, string locationName,
                                    LocationKind locationKind, LocationValidationContext context)
    {
        // Null gets an ArgumentNullException rather than an ArgumentException, so callers can tell
        // null apart from empty.
        if (value == null)
            return CreateArgumentNullException(locationName, locationKind);

        // Only the first element is read, which keeps the check cheap on large or lazy sequences.
        // A lazy sequence is still started once by this check.
        IEnumerator enumerator = value.GetEnumerator();
        try
        {
            // The finally block disposes a generic enumerator even when this check returns early.
            if (!enumerator.MoveNext())
                return CreateArgumentException(value, locationName, locationKind);
        }
        finally
        {
            (enumerator as IDisposable)?.Dispose();
        }

        return null;
    }

    /// <summary>
    /// Validates the value.
    /// </summary>
    /// <param name="value">The value.</param>
    /// <param name="locationName">Name of the location.</param>
    /// <param name="locationKind">Kind of the location.</param>
    /// <param name="context"></param>
    /// <returns></returns>
    public Exception ValidateValue([ValidatedNotNull] string value, string locationName, LocationKind locationKind,
                                    LocationValidationContext context)
    {
        if (String.IsNullOrEmpty(value))
        {
            // Null and "" both fail IsNullOrEmpty, but they are reported with different exception
            // types.
            if (value == null)
                return CreateArgumentNullException(locationName, locationKind);
            else
                return CreateArgumentException(value, locationName, locationKind);
        }
        return null;
    }

    #endregion
}
