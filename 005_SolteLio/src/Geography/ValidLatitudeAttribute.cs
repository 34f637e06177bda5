/*
 * Range check for a double property or parameter: ValidateValue returns an out-of-range exception
 * for a value outside the latitude range and null for one inside, and GetErrorMessageCore supplies
 * the message template.
 */
using System;
using System.Diagnostics;
using SolteLio.Validation;
using PostSharp.Aspects;
using PostSharp.Reflection;

namespace SolteLio.Geography
{
    /// <summary>
    /// Validation aspect that accepts a valid latitude (-90 to 90), bounds included, as
    /// <see cref="ArgumentValidatorExtensions.IsValidLatitude"/> does. NaN fails.
    /// </summary>
    [DebuggerStepThrough]
    [CLSCompliant(false)]
    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Parameter)]
    public sealed class ValidLatitudeAttribute : ArgumentValidatorAttribute, ILocationValidationAspect<double>
    {
        protected override string GetErrorMessageCore()
        {
            return "{0} must be a valid latitude (-90 to 90).";
        }

        public Exception ValidateValue(double value, string locationName, LocationKind locationKind,
                                        LocationValidationContext context)
        {
            // The range test is negated so that NaN, which fails every comparison, is rejected:
            // -90 and 90 pass, while 90.01 fails.
            if (!(value >= -90 && value <= 90))
                return CreateArgumentOutOfRangeException(value, locationName, locationKind);

            return null;
        }
    }
}
