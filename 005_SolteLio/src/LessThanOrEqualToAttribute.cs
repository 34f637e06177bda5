/*
 * Enforces an inclusive upper bound on numeric and char properties and parameters through
 * PostSharp. Which constructor ran decides whether the bound is kept as a long or a double.
 * Narrower inputs are widened onto the long or the double overload, which performs the comparison.
 * Null nullable inputs pass, and present ones follow the same route. A value equal to the bound is
 * accepted; only a value above it yields an out-of-range exception.
 */
namespace SolteLio
{
    using SolteLio.Validation;
    using PostSharp.Aspects;
    using PostSharp.Reflection;
    using System;
    using System.Diagnostics;
    using System.Runtime;

    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Parameter), CLSCompliant(false), DebuggerStepThrough]    
    public sealed class LessThanOrEqualToAttribute : ArgumentValidatorAttribute, ILocationValidationAspect<int>
                                                                      , ILocationValidationAspect<long>
                                                                      , ILocationValidationAspect<double>
                                                                      , ILocationValidationAspect<float>
                                                                      , ILocationValidationAspect<short>
                                                                      , ILocationValidationAspect<sbyte>
                                                                      , ILocationValidationAspect<int?>
                                                                      , ILocationValidationAspect<long?>
                                                                      , ILocationValidationAspect<double?>
                                                                      , ILocationValidationAspect<float?>
                                                                      , ILocationValidationAspect<short?>
                                                                      , ILocationValidationAspect<sbyte?>
                                                                      , ILocationValidationAspect<char>
    {
        /// <summary>
        /// An int literal such as LessThanOrEqualTo(100) binds here, since int-to-long is a better
        /// conversion than int-to-double.
        /// </summary>
        public LessThanOrEqualToAttribute(long value)
        {
            LongValue = value;
        }

        /// <summary>
        /// Used for fractional bounds; it sets only DoubleValue, leaving LongValue null.
        /// </summary>
        public LessThanOrEqualToAttribute(double value)
        {
            DoubleValue = value;
        }

        private double? DoubleValue { get; }

        /// <summary>
        /// Exactly one of LongValue and DoubleValue holds a value, and every check tests each for
        /// null before using it.
        /// </summary>
        private long? LongValue { get; }

        protected override string GetErrorMessageCore()
        {
            return "{0} must be less than or equal to {4}.";
        }

        protected override object[] GetErrorMessageArgumentsCore()
        {
            // Because the conditional is typed double?, a long bound of 100 reaches the message as
            // the double 100.0.
            return new object[] { LongValue == null ? DoubleValue : LongValue.Value };
        }

        public Exception ValidateValue(int value, string locationName, LocationKind locationKind, LocationValidationContext context)
        {
            // Int widens to long without loss and reuses the integer comparison.
            return ValidateValue((long)value, locationName, locationKind, context);
        }

        public Exception ValidateValue(int? value, string locationName, LocationKind locationKind, LocationValidationContext context)
        {
            // The long? cast preserves null, so the long? overload can let it pass.
            return ValidateValue(value == null
                                     ? (long?)null
                                     : value.Value, locationName, locationKind, context);
        }

        public Exception ValidateValue(long value, string locationName, LocationKind locationKind, LocationValidationContext context)
        {
            // The strict > means the bound itself passes. With a bound of 100, the value 100
            // passes and 101 fails.
            if (LongValue != null && value > LongValue.Value)
                return CreateArgumentOutOfRangeException(value, locationName, locationKind);

            // For a double bound, the long is converted to double. With a bound of 2.5, the value
            // 2 passes and 3 fails.
            if (DoubleValue != null && value > DoubleValue.Value)
                return CreateArgumentOutOfRangeException(value, locationName, locationKind);

            return null;
        }

        public Exception ValidateValue(long? value, string locationName, LocationKind locationKind, LocationValidationContext context)
        {
            // A null long? is valid and skips the bound entirely.
            return value == null
                ? null
                : ValidateValue(value.Value, locationName, locationKind, context);
        }

        public Exception ValidateValue(double value, string locationName, LocationKind locationKind, LocationValidationContext context)
        {
            // A double is compared with a long bound after that bound is converted to double. With
            // a bound of 100, 100.0 passes and 100.5 fails. NaN compares false, so it also passes.
            if (LongValue != null && value > LongValue.Value)
                return CreateArgumentOutOfRangeException(value, locationName, locationKind);

            if (DoubleValue != null && value > DoubleValue.Value)
                return CreateArgumentOutOfRangeException(value, locationName, locationKind);

            return null;
        }

        public Exception ValidateValue(double? value, string locationName, LocationKind locationKind, LocationValidationContext context)
        {
            // A null double? is valid and skips the bound.
            return value == null
                ? null
                : ValidateValue(value.Value, locationName, locationKind, context);
        }

        public Exception ValidateValue(float value, string locationName, LocationKind locationKind, LocationValidationContext context)
        {
            // Float widens exactly to double and reuses the double check.
            return ValidateValue((double)value, locationName, locationKind, context);
        }

        public Exception ValidateValue(float? value, string locationName, LocationKind locationKind, LocationValidationContext context)
        {
            return ValidateValue(value == null
                                     ? (double?)null
                                     : value.Value, locationName, locationKind, context);
        }

        public Exception ValidateValue(sbyte value, string locationName, LocationKind locationKind, LocationValidationContext context)
        {
            // Sbyte and short, like int, are widened to long and use the integer comparison.
            return ValidateValue((long)value, locationName, locationKind, context);
        }

        public Exception ValidateValue(sbyte? value, string locationName, LocationKind locationKind, LocationValidationContext context)
        {
            return ValidateValue(value == null
                                     ? (long?)null
                                     : value.Value, locationName, locationKind, context);
        }

        public Exception ValidateValue(short value, string locationName, LocationKind locationKind, LocationValidationContext context)
        {
            return ValidateValue((long)value, locationName, locationKind, context);
        }

        public Exception ValidateValue(short? value, string locationName, LocationKind locationKind, LocationValidationContext context)
        {
            return ValidateValue(value == null
                                     ? (long?)null
                                     : value.Value, locationName, locationKind, context);
        }

        public Exception ValidateValue(char value, string locationName, LocationKind locationKind, LocationValidationContext context)
        {
            // A char is checked by its UTF-16 code unit. With a bound of 90, 'Z' (90) passes and
            // '[' (91) fails.
            return ValidateValue((long)value, locationName, locationKind, context);
        }
    }
}
