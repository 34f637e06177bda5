/*
 * Provides PostSharp location-validation aspects. The numeric ones check a parameter or property
 * against a bound fixed in the attribute's constructor, and a file aspect checks that a string
 * names an existing file. Each numeric attribute stores its bound in one nullable property, chosen
 * by which constructor overload runs. Every ValidateValue overload widens its input to long or
 * double, or their nullable forms, and ends in one of two comparison methods. A validation method
 * returns null when the value passes and an exception from the base class helpers when it fails.
 * Null numeric nullable inputs pass every numeric check.
 */
using SolteLio.Validation;
using PostSharp.Aspects;
using PostSharp.Aspects.Internals;
using PostSharp.Extensibility;
using PostSharp.Serialization;
using PostSharp.Reflection;
using System;
using System.Diagnostics;
using System.IO;
using SolteLio;

namespace SolteLio
{
    #region Greater Than Or Equal To

    /// <summary>
    /// Defines an aspect that ensures the attribute target is what we expect
    /// </summary>
    [PSerializable]
    [CLSCompliant(false)]
    [AttributeUsage(AttributeTargets.Parameter | AttributeTargets.Property)]
    [DebuggerStepThrough]
    public sealed class GreaterThanOrEqualToAttribute : ArgumentValidatorAttribute,
        ILocationValidationAspect<float>,
        ILocationValidationAspect<double>,
        ILocationValidationAspect<int>,
        ILocationValidationAspect<short>,
        ILocationValidationAspect<long>,
        ILocationValidationAspect<sbyte>,
        ILocationValidationAspect<float?>,
        ILocationValidationAspect<double?>,
        ILocationValidationAspect<int?>,
        ILocationValidationAspect<short?>,
        ILocationValidationAspect<long?>,
        ILocationValidationAspect<sbyte?>,
        ILocationValidationAspect<char>
    {
        /// <summary>
        /// Stores an integral bound and leaves DoubleValue null, so only the LongValue branches of
        /// the comparisons can fire. An attribute argument such as 0 or 10 binds here rather than
        /// to the double overload, because int converts better to long than to double; 2.5 binds to
        /// the double constructor.
        /// </summary>
        public GreaterThanOrEqualToAttribute(long value)
        {
            this.LongValue = value;
        }

        /// <summary>
        /// Stores a fractional bound and leaves LongValue null, so integral inputs are later
        /// compared against it as doubles.
        /// </summary>
        public GreaterThanOrEqualToAttribute(double value)
        {
            this.DoubleValue = value;
        }
        /// <summary>
        /// After construction, only the property matching the constructor used is non-null. The
        /// comparison methods test each one for null instead of recording which constructor ran.
        /// </summary>
        private double? DoubleValue { get; }
        private long? LongValue { get; }

        protected override string GetErrorMessageCore()
        {
            // Returns only the format string; the placeholders are filled in from the location
            // name and the array from GetErrorMessageArgumentsCore.
            return "{0} must be greater than or equal to {4}.";
        }

        protected override object[] GetErrorMessageArgumentsCore()
        {
            // The bound is always reported as a double, whichever constructor ran: a long bound of
            // 5 is boxed as 5.0, and a double bound of 2.5 stays 2.5.
            return new object[] { (LongValue != null) ? (double)LongValue : DoubleValue };
        }

        [DebuggerAspectMethod(DebuggerStepOverAspectBehavior.StepOver)]
        public Exception ValidateValue(float value, String locationName, LocationKind locationKind, LocationValidationContext context)
        {
            // A float widens to double without loss, so it gets the same check as a double input:
            // 1.5f against a long bound of 2 fails.
            return ValidateValue((double)value, locationName, locationKind, context);
        }

        [DebuggerAspectMethod(DebuggerStepOverAspectBehavior.StepOver)]
        public Exception ValidateValue(double value, String locationName, LocationKind locationKind, LocationValidationContext context)
        {
            // The long bound is cast to double, and only strictly smaller values fail. For
            // example, bound 3 accepts 3.0 and rejects 2.999.
            if (LongValue != null && value < (double)LongValue)
            {
                return CreateArgumentOutOfRangeException(value, locationName, locationKind);
            }

            // Lifted comparison against the nullable bound, reached only when a double bound was
            // given: bound 2.5 rejects 2.4 and accepts 2.5.
            if (DoubleValue != null && value < DoubleValue)
            {
                return CreateArgumentOutOfRangeException(value, locationName, locationKind);
            }
            // Null tells the aspect framework that the value satisfied the rule.
            return null;
        }

        [DebuggerAspectMethod(DebuggerStepOverAspectBehavior.StepOver)]
        public Exception ValidateValue(float? value, String locationName, LocationKind locationKind, LocationValidationContext context)
        {
            // A null float? stays null after the cast and passes in the double? overload. A
            // non-null one widens and is checked as a double.
            return ValidateValue((double?)value, locationName, locationKind, context);
        }


        [DebuggerAspectMethod(DebuggerStepOverAspectBehavior.StepOver)]
        public Exception ValidateValue(int value, String locationName, LocationKind locationKind, LocationValidationContext context)
        {
            // int widens to long without loss, so every integral type shares the single long
            // comparison.
            return ValidateValue((long)value, locationName, locationKind, context);
        }

        [DebuggerAspectMethod(DebuggerStepOverAspectBehavior.StepOver)]
        public Exception ValidateValue(int? value, String locationName, LocationKind locationKind, LocationValidationContext context)
        {
            // The nullable cast keeps null as null, so the long? overload lets it pass without
            // comparing.
            return ValidateValue((long?)value, locationName, locationKind, context);
        }

        [DebuggerAspectMethod(DebuggerStepOverAspectBehavior.StepOver)]
        public Exception ValidateValue(long value, String locationName, LocationKind locationKind, LocationValidationContext context)
        {
            // Pure integer comparison when the bound is a long, with no floating-point rounding:
            // bound 0 rejects -1 and accepts 0.
            if (LongValue != null && value < (long)LongValue)
            {
                return CreateArgumentOutOfRangeException(value, locationName, locationKind);
            }

            // With a double bound, the long input is converted to double for the lifted
            // comparison, so bound 2.5 rejects 2 and accepts 3.
            if (DoubleValue != null && value < DoubleValue)
            {
                return CreateArgumentOutOfRangeException(value, locationName, locationKind);
            }

            return null;
        }

        [DebuggerAspectMethod(DebuggerStepOverAspectBehavior.StepOver)]
        public Exception ValidateValue(long? value, String locationName, LocationKind locationKind, LocationValidationContext context)
        {
            // Only a value that is present is checked. A missing value is treated as valid rather
            // than as out of range.
            if (value != null)
            {
                return ValidateValue((long)value, locationName, locationKind, context);
            }

            return null;
        }

        [DebuggerAspectMethod(DebuggerStepOverAspectBehavior.StepOver)]
        public Exception ValidateValue(double? value, String locationName, LocationKind locationKind, LocationValidationContext context)
        {
            // Unwraps and delegates to the double check. A null input skips validation and passes.
            if (value != null)
            {
                return ValidateValue((double)value, locationName, locationKind, context);
            }

            return null;
        }

        [DebuggerAspectMethod(DebuggerStepOverAspectBehavior.StepOver)]
        public Exception ValidateValue(short value, String locationName, LocationKind locationKind, LocationValidationContext context)
        {
            return ValidateValue((long)value, locationName, locationKind, context);
        }

        [DebuggerAspectMethod(DebuggerStepOverAspectBehavior.StepOver)]
        public Exception ValidateValue(short? value, String locationName, LocationKind locationKind, LocationValidationContext context)
        {
            return ValidateValue((long?)value, locationName, locationKind, context);
        }

        [DebuggerAspectMethod(DebuggerStepOverAspectBehavior.StepOver)]
        public Exception ValidateValue(char value, String locationName, LocationKind locationKind, LocationValidationContext context)
        {
            // A char is checked by its UTF-16 code unit: 'A' compares as 65, so a bound of 65
            // accepts 'A' and rejects '@' (64).
            return ValidateValue((long)value, locationName, locationKind, context);
        }

        [DebuggerAspectMethod(DebuggerStepOverAspectBehavior.StepOver)]
        public Exception ValidateValue(sbyte value, String locationName, LocationKind locationKind, LocationValidationContext context)
        {
            // sbyte widens to long with its sign kept, so -5 against bound 0 fails.
            return ValidateValue((long)value, locationName, locationKind, context);
        }

        [DebuggerAspectMethod(DebuggerStepOverAspectBehavior.StepOver)]
        public Exception ValidateValue(sbyte? value, String locationName, LocationKind locationKind, LocationValidationContext context)
        {
            return ValidateValue((long?)value, locationName, locationKind, context);
        }
    }

    #endregion

    #region Greater Than

    /// <summary>
    /// Defines an aspect that ensures the attribute target is what we expect
    /// </summary>
    [PSerializable]
    [CLSCompliant(false)]
    [AttributeUsage(AttributeTargets.Parameter | AttributeTargets.Property)]
    [DebuggerStepThrough]
    public sealed class GreaterThanAttribute : ArgumentValidatorAttribute,
        ILocationValidationAspect<float>,
        ILocationValidationAspect<double>,
        ILocationValidationAspect<int>,
        ILocationValidationAspect<short>,
        ILocationValidationAspect<long>,
        ILocationValidationAspect<sbyte>,
        ILocationValidationAspect<float?>,
        ILocationValidationAspect<double?>,
        ILocationValidationAspect<int?>,
        ILocationValidationAspect<short?>,
        ILocationValidationAspect<long?>,
        ILocationValidationAspect<sbyte?>,
        ILocationValidationAspect<char>
    {
        /// <summary>
        /// Integral bound; DoubleValue stays null, so only the LongValue branches below can reject
        /// a value.
        /// </summary>
        public GreaterThanAttribute(long value)
        {
            this.LongValue = value;
        }

        /// <summary>
        /// Fractional bound; LongValue stays null, and integral inputs are compared against it as
        /// doubles.
        /// </summary>
        public GreaterThanAttribute(double value)
        {
            this.DoubleValue = value;
        }
        /// <summary>
        /// Only one of these is set by the constructor used, and each comparison checks its own
        /// property for null first.
        /// </summary>
        private double? DoubleValue { get; }
        private long? LongValue { get; }

        protected override string GetErrorMessageCore()
        {
            // The format string is expanded with the location name and the bound returned by
            // GetErrorMessageArgumentsCore.
            return "{0} must be greater than {4}.";
        }

        protected override object[] GetErrorMessageArgumentsCore()
        {
            // Reports the bound as a double in both cases: a long bound of 10 is boxed as 10.0.
            return new object[] { (LongValue != null) ? (double)LongValue : DoubleValue };
        }

        [DebuggerAspectMethod(DebuggerStepOverAspectBehavior.StepOver)]
        public Exception ValidateValue(float value, String locationName, LocationKind locationKind, LocationValidationContext context)
        {
            // float widens exactly to double and shares the strict double comparison.
            return ValidateValue((double)value, locationName, locationKind, context);
        }

        [DebuggerAspectMethod(DebuggerStepOverAspectBehavior.StepOver)]
        public Exception ValidateValue(double value, String locationName, LocationKind locationKind, LocationValidationContext context)
        {
            // Strict test: a value equal to the bound fails. Bound 3 rejects 3.0 and accepts
            // 3.0001.
            if (LongValue != null && value <= (double)LongValue)
            {
                return CreateArgumentOutOfRangeException(value, locationName, locationKind);
            }
            // Double bound branch: bound 2.5 rejects 2.5 and accepts 2.50001.
            if (DoubleValue != null && value <= DoubleValue)
            {
                return CreateArgumentOutOfRangeException(value, locationName, locationKind);
            }
            return null;
        }

        [DebuggerAspectMethod(DebuggerStepOverAspectBehavior.StepOver)]
        public Exception ValidateValue(float? value, String locationName, LocationKind locationKind, LocationValidationContext context)
        {
            // Null stays null through the cast and passes in the double? overload.
            return ValidateValue((double?)value, locationName, locationKind, context);
        }


        [DebuggerAspectMethod(DebuggerStepOverAspectBehavior.StepOver)]
        public Exception ValidateValue(int value, String locationName, LocationKind locationKind, LocationValidationContext context)
        {
            // int widens to long so all integral inputs reach one comparison.
            return ValidateValue((long)value, locationName, locationKind, context);
        }

        [DebuggerAspectMethod(DebuggerStepOverAspectBehavior.StepOver)]
        public Exception ValidateValue(int? value, String locationName, LocationKind locationKind, LocationValidationContext context)
        {
            return ValidateValue((long?)value, locationName, locationKind, context);
        }

        [DebuggerAspectMethod(DebuggerStepOverAspectBehavior.StepOver)]
        public Exception ValidateValue(long value, String locationName, LocationKind locationKind, LocationValidationContext context)
        {
            // Integer comparison against a long bound: bound 0 rejects 0 and accepts 1.
            if (LongValue != null && value <= (long)LongValue)
            {
                return CreateArgumentOutOfRangeException(value, locationName, locationKind);
            }

            // The long is converted to double for the lifted comparison: bound 2.0 rejects 2, and
            // bound 2.5 rejects 2 but accepts 3.
            if (DoubleValue != null && value <= DoubleValue)
            {
                return CreateArgumentOutOfRangeException(value, locationName, locationKind);
            }

            return null;
        }

        [DebuggerAspectMethod(DebuggerStepOverAspectBehavior.StepOver)]
        public Exception ValidateValue(long? value, String locationName, LocationKind locationKind, LocationValidationContext context)
        {
            // A null value is not compared and counts as valid.
            if (value != null)
            {
                return ValidateValue((long)value, locationName, locationKind, context);
            }

            return null;
        }

        [DebuggerAspectMethod(DebuggerStepOverAspectBehavior.StepOver)]
        public Exception ValidateValue(double? value, String locationName, LocationKind locationKind, LocationValidationContext context)
        {
            if (value != null)
            {
                // Unwraps a present value for the double check; null passes.
                return ValidateValue((double)value, locationName, locationKind, context);
            }

            return null;
        }

        [DebuggerAspectMethod(DebuggerStepOverAspectBehavior.StepOver)]
        public Exception ValidateValue(short value, String locationName, LocationKind locationKind, LocationValidationContext context)
        {
            return ValidateValue((long)value, locationName, locationKind, context);
        }

        [DebuggerAspectMethod(DebuggerStepOverAspectBehavior.StepOver)]
        public Exception ValidateValue(short? value, String locationName, LocationKind locationKind, LocationValidationContext context)
        {
            return ValidateValue((long?)value, locationName, locationKind, context);
        }

        [DebuggerAspectMethod(DebuggerStepOverAspectBehavior.StepOver)]
        public Exception ValidateValue(char value, String locationName, LocationKind locationKind, LocationValidationContext context)
        {
            // Compared by UTF-16 code unit: bound 64 rejects '@' (64) and accepts 'A' (65).
            return ValidateValue((long)value, locationName, locationKind, context);
        }

        [DebuggerAspectMethod(DebuggerStepOverAspectBehavior.StepOver)]
        public Exception ValidateValue(sbyte value, String locationName, LocationKind locationKind, LocationValidationContext context)
        {
            // The sign is kept on widening, so -1 against bound 0 fails.
            return ValidateValue((long)value, locationName, locationKind, context);
        }

        [DebuggerAspectMethod(DebuggerStepOverAspectBehavior.StepOver)]
        public Exception ValidateValue(sbyte? value, String locationName, LocationKind locationKind, LocationValidationContext context)
        {
            return ValidateValue((long?)value, locationName, locationKind, context);
        }
    }

    #endregion

    #region Equal To

    /// <summary>
    /// Defines an aspect that ensures the attribute target is what we expect
    /// </summary>
    [PSerializable]
    [CLSCompliant(false)]
    [AttributeUsage(AttributeTargets.Parameter | AttributeTargets.Property)]
    [DebuggerStepThrough]
    public sealed class EqualToAttribute : ArgumentValidatorAttribute,
        ILocationValidationAspect<string>,
        ILocationValidationAspect<float>,
        ILocationValidationAspect<double>,
        ILocationValidationAspect<int>,
        ILocationValidationAspect<short>,
        ILocationValidationAspect<long>,
        ILocationValidationAspect<sbyte>,
        ILocationValidationAspect<float?>,
        ILocationValidationAspect<double?>,
        ILocationValidationAspect<int?>,
        ILocationValidationAspect<short?>,
        ILocationValidationAspect<long?>,
        ILocationValidationAspect<sbyte?>,
        ILocationValidationAspect<char>
    {
        /// <summary>
        /// Integral bound; the double and string bounds stay null, so their branches cannot fire.
        /// </summary>
        public EqualToAttribute(long value)
        {
            this.LongValue = value;
        }

        /// <summary>
        /// String bound. Both numeric bounds stay null, so every numeric ValidateValue overload
        /// returns null and only string inputs are checked.
        /// </summary>
        public EqualToAttribute(String value)
        {
            this.StringValue = value;
        }

        /// <summary>
        /// Fractional bound; numeric inputs are matched against it through TolerantEquals.
        /// </summary>
        public EqualToAttribute(double value)
        {
            this.DoubleValue = value;
        }
        /// <summary>
        /// Only the property matching the constructor used is set. Each check tests its own
        /// property for null, so unused kinds of input pass.
        /// </summary>
        private double? DoubleValue { get; }
        private long? LongValue { get; }
        private String StringValue { get; }

        protected override string GetErrorMessageCore()
        {
            // The format string is expanded with the location name and the values from
            // GetErrorMessageArgumentsCore.
            return "{0} must be equal to {4}.";
        }

        protected override object[] GetErrorMessageArgumentsCore()
        {
            // The argument array is built only from the numeric bounds, with a long bound boxed as
            // a double, for example 7 as 7.0.
            return new object[] { (LongValue != null) ? (double)LongValue : DoubleValue };
        }

        [DebuggerAspectMethod(DebuggerStepOverAspectBehavior.StepOver)]
        public Exception ValidateValue(float value, String locationName, LocationKind locationKind, LocationValidationContext context)
        {
            // float widens exactly to double and uses the tolerant double comparison.
            return ValidateValue((double)value, locationName, locationKind, context);
        }

        [DebuggerAspectMethod(DebuggerStepOverAspectBehavior.StepOver)]
        public Exception ValidateValue(double value, String locationName, LocationKind locationKind, LocationValidationContext context)
        {
            // Equality goes through the TolerantEquals extension instead of ==, so whether a value
            // matches depends on that method's comparison rules, not exact bit equality. A false
            // result means the value differs from the long bound.
            if (LongValue != null && value.TolerantEquals((long)LongValue) == false)
            {
                return CreateArgumentOutOfRangeException(value, locationName, locationKind);
            }
            // The same tolerant comparison, used when the bound was given as a double.
            if (DoubleValue != null && value.TolerantEquals(DoubleValue.Value) == false)
            {
                return CreateArgumentOutOfRangeException(value, locationName, locationKind);
            }
            return null;
        }

        [DebuggerAspectMethod(DebuggerStepOverAspectBehavior.StepOver)]
        public Exception ValidateValue(float? value, String locationName, LocationKind locationKind, LocationValidationContext context)
        {
            // A null float? becomes a null double?, which passes without comparison.
            return ValidateValue((double?)value, locationName, locationKind, context);
        }


        [DebuggerAspectMethod(DebuggerStepOverAspectBehavior.StepOver)]
        public Exception ValidateValue(int value, String locationName, LocationKind locationKind, LocationValidationContext context)
        {
            // int widens to long, so integral equality is exact.
            return ValidateValue((long)value, locationName, locationKind, context);
        }

        [DebuggerAspectMethod(DebuggerStepOverAspectBehavior.StepOver)]
        public Exception ValidateValue(int? value, String locationName, LocationKind locationKind, LocationValidationContext context)
        {
            return ValidateValue((long?)value, locationName, locationKind, context);
        }

        [DebuggerAspectMethod(DebuggerStepOverAspectBehavior.StepOver)]
        public Exception ValidateValue(long value, String locationName, LocationKind locationKind, LocationValidationContext context)
        {
            // Exact integer equality against a long bound: bound 7 accepts only 7.
            if (LongValue != null && value != (long)LongValue)
            {
                return CreateArgumentOutOfRangeException(value, locationName, locationKind);
            }

            // With a double bound, the long is passed to TolerantEquals on the bound, so bound 7.0
            // is compared with 7 through that extension.
            if (DoubleValue != null && DoubleValue.Value.TolerantEquals(value) == false)
            {
                return CreateArgumentOutOfRangeException(value, locationName, locationKind);
            }

            return null;
        }

        [DebuggerAspectMethod(DebuggerStepOverAspectBehavior.StepOver)]
        public Exception ValidateValue(long? value, String locationName, LocationKind locationKind, LocationValidationContext context)
        {
            // Null is not compared and passes.
            if (value != null)
            {
                return ValidateValue((long)value, locationName, locationKind, context);
            }

            return null;
        }

        [DebuggerAspectMethod(DebuggerStepOverAspectBehavior.StepOver)]
        public Exception ValidateValue(double? value, String locationName, LocationKind locationKind, LocationValidationContext context)
        {
            if (value != null)
            {
                // A present value is unwrapped for the tolerant double check; null passes.
                return ValidateValue((double)value, locationName, locationKind, context);
            }

            return null;
        }

        [DebuggerAspectMethod(DebuggerStepOverAspectBehavior.StepOver)]
        public Exception ValidateValue(short value, String locationName, LocationKind locationKind, LocationValidationContext context)
        {
            return ValidateValue((long)value, locationName, locationKind, context);
        }

        [DebuggerAspectMethod(DebuggerStepOverAspectBehavior.StepOver)]
        public Exception ValidateValue(short? value, String locationName, LocationKind locationKind, LocationValidationContext context)
        {
            return ValidateValue((long?)value, locationName, locationKind, context);
        }

        [DebuggerAspectMethod(DebuggerStepOverAspectBehavior.StepOver)]
        public Exception ValidateValue(char value, String locationName, LocationKind locationKind, LocationValidationContext context)
        {
            // Compared by code unit: bound 65 accepts only 'A'.
            return ValidateValue((long)value, locationName, locationKind, context);
        }

        [DebuggerAspectMethod(DebuggerStepOverAspectBehavior.StepOver)]
        public Exception ValidateValue(sbyte value, String locationName, LocationKind locationKind, LocationValidationContext context)
        {
            return ValidateValue((long)value, locationName, locationKind, context);
        }

        [DebuggerAspectMethod(DebuggerStepOverAspectBehavior.StepOver)]
        public Exception ValidateValue(sbyte? value, String locationName, LocationKind locationKind, LocationValidationContext context)
        {
            return ValidateValue((long?)value, locationName, locationKind, context);
        }

        [DebuggerAspectMethod(DebuggerStepOverAspectBehavior.StepOver)]
        public Exception ValidateValue(String value, String locationName, LocationKind locationKind, LocationValidationContext context)
        {
            // Uses string's == operator, which is an ordinal, case-sensitive comparison: "abc"
            // does not match "ABC". Without a string bound every string passes. With one, a null
            // input fails because null is not equal to a non-null string.
            if (StringValue != null && value != StringValue)
            {
                return CreateArgumentOutOfRangeException(value, locationName, locationKind);
            }
            return null;
        }
    }

    #endregion

    #region File Exists

    /// <summary>
    /// Checks that a string parameter or property names an existing file. Null produces an
    /// argument-null exception; any other string that File.Exists rejects produces an argument
    /// exception.
    /// </summary>
    [PSerializable]
    [CLSCompliant(false)]
    [AttributeUsage(AttributeTargets.Parameter | AttributeTargets.Property)]
    [DebuggerStepThrough]
    public sealed class FileExistsAttribute : ArgumentValidatorAttribute, ILocationValidationAspect<String>
    {
        protected override string GetErrorMessageCore()
        {
            // The location name is placed inside quotes in the message built from this format.
            return "'{0}' must refer to a file that exists.";
        }

        [DebuggerAspectMethod(DebuggerStepOverAspectBehavior.StepOver)]
        public Exception ValidateValue([ValidatedNotNull]String value, String locationName, LocationKind locationKind, LocationValidationContext context)
        {
            // Null is checked first, so it is reported as a missing argument rather than a missing
            // file.
            if (value == null)
            {
                return CreateArgumentNullException(locationName, locationKind);
            }

            // File.Exists returns false instead of throwing for empty or malformed paths, for
            // directories and when the caller lacks permission, so each of these fails here. A
            // relative path is resolved against the current working directory.
            if (!File.Exists(value))
            {
                return CreateArgumentException(value, locationName, locationKind);
            }

            // Null means the path named an existing file.
            return null;
        }
    }

    #endregion
}
