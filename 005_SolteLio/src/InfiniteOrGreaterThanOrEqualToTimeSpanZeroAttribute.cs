/*
 * Validates TimeSpan properties and parameters through PostSharp. It accepts zero, positive spans,
 * or Timeout.InfiniteTimeSpan. A null nullable value passes, and a present one is forwarded to the
 * non-nullable check. That check returns an out-of-range exception on failure or null on success.
 */
namespace SolteLio
{
    using SolteLio.Validation;
    using PostSharp.Aspects;
    using PostSharp.Reflection;
    using System;
    using System.Diagnostics;
    using System.Threading;

    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Parameter), CLSCompliant(false), DebuggerStepThrough]    
    public sealed class InfiniteOrGreaterThanOrEqualToTimeSpanZeroAttribute : ArgumentValidatorAttribute, ILocationValidationAspect<TimeSpan>, ILocationValidationAspect<TimeSpan?>
    {
        protected override string GetErrorMessageCore()
        {
            return "{0} must be Timeout.InfiniteTimeSpan or greater than TimeSpan.Zero.";
        }

        public Exception ValidateValue(TimeSpan? value, string locationName, LocationKind locationKind, LocationValidationContext context)
        {
            return value == null
                ? null
                : ValidateValue(value.Value, locationName, locationKind, context);
        }

        public Exception ValidateValue(TimeSpan value, string locationName, LocationKind locationKind, LocationValidationContext context)
        {
            // Timeout.InfiniteTimeSpan is minus one millisecond, so it is excluded before the
            // negative test. Minus two milliseconds still fails, while minus one millisecond
            // returns null.
            return value != Timeout.InfiniteTimeSpan && value < TimeSpan.Zero
                ? CreateArgumentOutOfRangeException(value, locationName, locationKind)
                : null;
        }
    }
}
