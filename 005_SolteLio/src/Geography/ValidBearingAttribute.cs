/*
 * Range check for a double property or parameter: ValidateValue returns an out-of-range exception
 * for a value outside the bearing range and null for one inside, and GetErrorMessageCore supplies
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
    /// Validation aspect that accepts a valid bearing (0 to 360), bounds included, as
    /// <see cref="ArgumentValidatorExtensions.IsValidBearing"/> does. NaN fails.
    /// </summary>
    [DebuggerStepThrough]
    [CLSCompliant(false)]
    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Parameter)]
    public sealed class ValidBearingAttribute : ArgumentValidatorAttribute, ILocationValidationAspect<double>
    {
        protected override string GetErrorMessageCore()
        {
            return "{0} must be a valid bearing (0 to 360).";
        }

        public Exception ValidateValue(double value, string locationName, LocationKind locationKind,
                                        LocationValidationContext context)
        {
            // The range test is negated so that NaN, which fails every comparison, is rejected:
            // 360 passes, while 360.5 and -0.1 fail.
            if (!(value >= 0 && value <= 360))
                return CreateArgumentOutOfRangeException(value, locationName, locationKind);

            return null;
        }
    }
}
