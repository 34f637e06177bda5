/*
 * Validates TimeSpan properties and parameters through PostSharp. It accepts zero or any positive
 * span and rejects negative ones. The nullable overload lets a null value pass and hands any
 * present value to the non-nullable overload. That overload returns an out-of-range exception on
 * failure and null on success.
 */
namespace SolteLio
{
    using SolteLio.Validation;
    using PostSharp.Aspects;
    using PostSharp.Reflection;
    using System;
    using System.Diagnostics;

    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Parameter), CLSCompliant(false), DebuggerStepThrough]    
    public sealed class GreaterThanOrEqualToTimeSpanZeroAttribute : ArgumentValidatorAttribute, ILocationValidationAspect<TimeSpan>, ILocationValidationAspect<TimeSpan?>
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
            // Zero passes because only a strictly negative span fails. For example, minus one
            // second returns the exception, while TimeSpan.Zero returns null.
            return value < TimeSpan.Zero
                ? CreateArgumentOutOfRangeException(value, locationName, locationKind)
                : null;
        }
    }
}
