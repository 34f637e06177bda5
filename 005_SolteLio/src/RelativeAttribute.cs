using System;
using System.Diagnostics;
using SolteLio.Validation;
using PostSharp.Aspects;
using PostSharp.Reflection;

/// <summary>
/// Rejects null and absolute URIs, so only relative URIs pass.
/// </summary>
[DebuggerStepThrough]
[CLSCompliant(false)]
[AttributeUsage(AttributeTargets.Property | AttributeTargets.Parameter)]
public sealed class RelativeAttribute : ArgumentValidatorAttribute, ILocationValidationAspect<Uri>
{
    public RelativeAttribute() { }

    public RelativeAttribute(bool allowNull) => AllowNull = allowNull;

    private bool AllowNull { get; }

    /// <summary>
    /// Gets the error message core.
    /// </summary>
    /// <returns></returns>
    protected override string GetErrorMessageCore()
    {
        return "{0} must be a relative Uri.";
    }

    #region ILocationValidationAspect<Uri> Members

    /// <summary>
    /// Validates the value.
    /// </summary>
    /// <param name="value">The value.</param>
    /// <param name="locationName">Name of the location.</param>
    /// <param name="locationKind">Kind of the location.</param>
    /// <param name="context"></param>
    /// <returns></returns>
    public Exception ValidateValue([ValidatedNotNull] Uri value, string locationName, LocationKind locationKind,
                                    LocationValidationContext context)
    {
        // The null check has to come first, because IsAbsoluteUri would throw on a null reference.
        if (value == null)
            return AllowNull ? null : CreateArgumentNullException(locationName, locationKind);

        // A URI built with UriKind.RelativeOrAbsolute that parsed as absolute is also rejected
        // here.
        if (value.IsAbsoluteUri)
            return CreateArgumentException(value, locationName, locationKind);

        return null;
    }

    #endregion
}
