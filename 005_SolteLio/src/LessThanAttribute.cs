/*
 * Enforces a strict upper bound on numeric and char properties and parameters through PostSharp.
 * The bound is held as either a long or a double, depending on which constructor ran. Every
 * narrower type is widened and routed to the long or the double overload, where the actual
 * comparison happens. Nullable inputs pass when null and otherwise follow the same route. Each
 * check returns an out-of-range exception when the value reaches or exceeds the bound, and null
 * otherwise.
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
    public sealed class LessThanAttribute : ArgumentValidatorAttribute, ILocationValidationAspect<int>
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
        /// Chosen for integer bounds. An int literal such as LessThan(10) binds here, because int
        /// converts better to long than to double under overload resolution.
        /// </summary>
        public LessThanAttribute(long value)
        {
            LongValue = value;
        }

        /// <summary>
        /// Chosen for fractional bounds such as 2.5; only DoubleValue is set, leaving LongValue
        /// null.
        /// </summary>
        public LessThanAttribute(double value)
        {
            DoubleValue = value;
        }

        /// <summary>
        /// Exactly one of DoubleValue and LongValue is non-null, since each constructor sets only
        /// its own property.
        /// </summary>
        private double? DoubleValue { get; }

        private long? LongValue { get; }

        protected override string GetErrorMessageCore()
        {
            return "{0} must be less than {4}.";
        }

        protected override object[] GetErrorMessageArgumentsCore()
        {
            // The conditional's type is double?, so a long bound is boxed as a double. For
            // example, a bound of 10 is passed to the message as 10.0.
            return new object[] { LongValue == null ? DoubleValue : LongValue.Value };
        }

        public Exception ValidateValue(int value, string locationName, LocationKind locationKind, LocationValidationContext context)
        {
            // Widening int to long is exact, so int values are compared without loss.
            return ValidateValue((long)value, locationName, locationKind, context);
        }

        public Exception ValidateValue(int? value, string locationName, LocationKind locationKind, LocationValidationContext context)
        {
            // Converting through long? keeps null intact, so a null int? is accepted at the long?
            // overload.
            return ValidateValue(value == null
                                     ? (long?)null
                                     : value.Value, locationName, locationKind, context);
        }

        public Exception ValidateValue(long value, string locationName, LocationKind locationKind, LocationValidationContext context)
        {
            // Both checks are written out, but only the one whose bound is set can fire. With a
            // bound of 10, the value 9 passes and 10 fails.
            if (LongValue != null && value >= LongValue.Value)
                return CreateArgumentOutOfRangeException(value, locationName, locationKind);

            // Against a double bound, the long is converted to double. With a bound of 2.5, the
            // value 2 passes and 3 fails.
            if (DoubleValue != null && value >= DoubleValue.Value)
                return CreateArgumentOutOfRangeException(value, locationName, locationKind);

            return null;
        }

        public Exception ValidateValue(long? value, string locationName, LocationKind locationKind, LocationValidationContext context)
        {
            // A null long? is treated as valid and never reaches the bound comparison.
            return value == null
                ? null
                : ValidateValue(value.Value, locationName, locationKind, context);
        }

        public Exception ValidateValue(double value, string locationName, LocationKind locationKind, LocationValidationContext context)
        {
            // A double is compared with a long bound after that bound is converted to double. With
            // a bound of 10, the value 9.99 passes and 10.0 fails. NaN makes both comparisons
            // false, so it returns null.
            if (LongValue != null && value >= LongValue.Value)
                return CreateArgumentOutOfRangeException(value, locationName, locationKind);

            if (DoubleValue != null && value >= DoubleValue.Value)
                return CreateArgumentOutOfRangeException(value, locationName, locationKind);

            return null;
        }

        public Exception ValidateValue(double? value, string locationName, LocationKind locationKind, LocationValidationContext context)
        {
            return value == null
                ? null
                : ValidateValue(value.Value, locationName, locationKind, context);
        }

        public Exception ValidateValue(float value, string locationName, LocationKind locationKind, LocationValidationContext context)
        {
            // Float widens exactly to double, so it shares the double comparison.
            return ValidateValue((double)value, locationName, locationKind, context);
        }

        public Exception ValidateValue(float? value, string locationName, LocationKind locationKind, LocationValidationContext context)
        {
            // Null maps to a null double?, which the double? overload then accepts.
            return ValidateValue(value == null
                                     ? (double?)null
                                     : value.Value, locationName, locationKind, context);
        }

        public Exception ValidateValue(sbyte value, string locationName, LocationKind locationKind, LocationValidationContext context)
        {
            // Sbyte, like short and int, widens to long and uses the integer path.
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
            // A char is compared by its UTF-16 code unit. With a bound of 91, 'A' (65) passes and
            // '[' (91) fails.
            return ValidateValue((long)value, locationName, locationKind, context);
        }
    }
}
