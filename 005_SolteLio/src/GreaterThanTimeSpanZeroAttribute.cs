/*
 * Validates TimeSpan properties and parameters through PostSharp so that only strictly positive
 * spans are accepted. A null nullable value passes. Any present value goes to the non-nullable
 * check, which returns an out-of-range exception on failure and null on success.
 */
namespace SolteLio
{
    using SolteLio.Validation;
    using PostSharp.Aspects;
    using PostSharp.Reflection;
    using System;
    using System.Diagnostics;

    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Parameter), CLSCompliant(false), DebuggerStepThrough]    
    public sealed class GreaterThanTimeSpanZeroAttribute : ArgumentValidatorAttribute, ILocationValidationAspect<TimeSpan>, ILocationValidationAspect<TimeSpan?>
    {
        protected override string GetErrorMessageCore()
        {
            return "{0} must be greater than TimeSpan.Zero.";
        }

        public Exception ValidateValue(TimeSpan? value, string locationName, LocationKind locationKind, LocationValidationContext context)
        {
            return value == null
                ? null
                : ValidateValue(value.Value, locationName, locationKind, context);
        }

        public Exception ValidateValue(TimeSpan value, string locationName, LocationKind locationKind, LocationValidationContext context)
        {
            // Uses <= so that TimeSpan.Zero itself fails, while a span of one tick passes.
            return value <= TimeSpan.Zero
                ? CreateArgumentOutOfRangeException(value, locationName, locationKind)
                : null;
        }
    }
}
