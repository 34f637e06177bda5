// Stand-in for PostSharp.Patterns.Contracts: the base of location contracts and its error helpers.
using System;
using PostSharp.Aspects;
using PostSharp.Reflection;

namespace PostSharp.Patterns.Contracts
{
    /// <summary>
    /// Base of the contracts put on parameters, fields and properties. A contract formats its
    /// message with {0} = the location name, {1} = the value, {2} = the location kind and {4}… = its own arguments.
    /// </summary>
    [AttributeUsage(AttributeTargets.Parameter | AttributeTargets.Property | AttributeTargets.Field | AttributeTargets.ReturnValue, AllowMultiple = true)]
    public abstract class LocationContractAttribute : PostSharp.Extensibility.MulticastAttribute, IAspect
    {
        public string ErrorMessage { get; set; }

        protected virtual string GetErrorMessage() => ErrorMessage ?? "{0} is invalid.";

        protected virtual object[] GetErrorMessageArguments() => Array.Empty<object>();

        private string FormatMessage(object value, string locationName, LocationKind locationKind)
        {
            object[] extra = GetErrorMessageArguments() ?? Array.Empty<object>();
            var args = new object[4 + extra.Length];
            args[0] = locationName;
            args[1] = value;
            args[2] = locationKind;
            args[3] = locationName;
            Array.Copy(extra, 0, args, 4, extra.Length);
            return string.Format(GetErrorMessage(), args);
        }

        protected ArgumentException CreateArgumentException(object value, string locationName, LocationKind locationKind)
            => new ArgumentException(FormatMessage(value, locationName, locationKind), locationName);

        protected ArgumentNullException CreateArgumentNullException(object value, string locationName, LocationKind locationKind)
            => new ArgumentNullException(locationName, FormatMessage(value, locationName, locationKind));

        protected ArgumentOutOfRangeException CreateArgumentOutOfRangeException(object value, string locationName, LocationKind locationKind)
            => new ArgumentOutOfRangeException(locationName, value, FormatMessage(value, locationName, locationKind));
    }
}

namespace PostSharp.Patterns.Contracts
{
    /// <summary>Rejects null.</summary>
    [AttributeUsage(AttributeTargets.Parameter | AttributeTargets.Property | AttributeTargets.Field | AttributeTargets.ReturnValue)]
    public sealed class NotNullAttribute : LocationContractAttribute, ILocationValidationAspect<object>
    {
        /// <summary>
        /// This override returns a fixed text, so a set ErrorMessage is ignored here, and the
        /// overrides in RequiredAttribute and GreaterThanAttribute do the same. PostSharp uses
        /// ErrorMessage in place of the default text when one is set.
        /// </summary>
        protected override string GetErrorMessage() => "{0} must not be null.";

        public Exception ValidateValue(object value, string locationName, LocationKind locationKind, LocationValidationContext context)
            => value == null ? CreateArgumentNullException(value, locationName, locationKind) : null;
    }

    /// <summary>Rejects null, and an empty or white-space string.</summary>
    [AttributeUsage(AttributeTargets.Parameter | AttributeTargets.Property | AttributeTargets.Field | AttributeTargets.ReturnValue)]
    public sealed class RequiredAttribute : LocationContractAttribute, ILocationValidationAspect<object>
    {
        protected override string GetErrorMessage() => "{0} is required.";

        public Exception ValidateValue(object value, string locationName, LocationKind locationKind, LocationValidationContext context)
            => value == null || (value is string text && string.IsNullOrWhiteSpace(text)) ? CreateArgumentNullException(value, locationName, locationKind) : null;
    }

    /// <summary>Rejects values not greater than the bound.</summary>
    [AttributeUsage(AttributeTargets.Parameter | AttributeTargets.Property | AttributeTargets.Field | AttributeTargets.ReturnValue)]
    public sealed class GreaterThanAttribute : LocationContractAttribute, ILocationValidationAspect<long>, ILocationValidationAspect<double>
    {
        public GreaterThanAttribute(long min)
        {
            Min = min;
        }

        public long Min { get; }

        protected override string GetErrorMessage() => "{0} must be greater than {4}.";

        protected override object[] GetErrorMessageArguments() => new object[] { Min };

        public Exception ValidateValue(long value, string locationName, LocationKind locationKind, LocationValidationContext context)
            => value > Min ? null : CreateArgumentOutOfRangeException(value, locationName, locationKind);

        public Exception ValidateValue(double value, string locationName, LocationKind locationKind, LocationValidationContext context)
            => value > Min ? null : CreateArgumentOutOfRangeException(value, locationName, locationKind);
    }
}
