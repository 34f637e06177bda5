/*
 * Range check for a double property or parameter: ValidateValue returns an out-of-range exception
 * for a value outside the longitude range and null for one inside, and GetErrorMessageCore
 * supplies the message template.
 */
using System;
using System.Diagnostics;
using SolteLio.Validation;
using PostSharp.Aspects;
using PostSharp.Reflection;

namespace SolteLio.Geography
{
    /// <summary>
    /// Validation aspect that accepts a valid longitude (-180 to 180), bounds included, as
    /// <see cref="ArgumentValidatorExtensions.IsValidLongitude"/> does. NaN fails.
    /// </summary>
    [DebuggerStepThrough]
    [CLSCompliant(false)]
    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Parameter)]
    public sealed class ValidLongitudeAttribute : ArgumentValidatorAttribute, ILocationValidationAspect<double>
    {
        protected override string GetErrorMessageCore()
        {
            return "{0} must be a valid longitude (-180 to 180).";
        }

        public Exception ValidateValue(double value, string locationName, LocationKind locationKind,
                                        LocationValidationContext context)
        {
            // The range test is negated so that NaN, which fails every comparison, is rejected:
            // -180 and 180 pass, while 180.5 fails.
            if (!(value >= -180 && value <= 180))
                return CreateArgumentOutOfRangeException(value, locationName, locationKind);

            return null;
        }
    }
}
