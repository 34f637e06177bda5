/*
 * Requires a property or parameter, passed as an object or as a Type, to match the type given to
 * the constructor exactly. The stored type feeds both the equality checks and the error message
 * arguments. Null input yields an argument-null exception, a mismatch yields an argument
 * exception, and a match returns null.
 */
namespace SolteLio
{
    using SolteLio.Validation;
    using PostSharp.Aspects;
    using PostSharp.Reflection;
    using System;

    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Parameter, AllowMultiple = true), CLSCompliant(false)]    
    public sealed class IsTypeOfAttribute : ArgumentValidatorAttribute, ILocationValidationAspect<object>, ILocationValidationAspect<Type>
    {
        /// <summary>
        ///     Construct a new <see cref="IsTypeOfAttribute"/>.
        /// </summary>
        /// <param name="value">An object implementation value.</param>
        public IsTypeOfAttribute(Type value)
        {
            // Rejects a null type up front so every later comparison and message has a type to
            // use.
            Validate.Argument.IsNotNull(nameof(value), value);
            Value = value;
        }

        /// <summary>
        ///     Object Type implementation value. Cannot be <c>null</c>.
        /// </summary>
        private Type Value { get; }

        protected override string GetErrorMessageCore()
        {
            return "{0} must be of type {4}.";
        }

        protected override object[] GetErrorMessageArgumentsCore()
        {
            // Supplies the required type as the extra argument for the error message.
            return new object[] { Value };
        }

        public Exception ValidateValue([ValidatedNotNull]object value, string locationName, LocationKind locationKind, LocationValidationContext context)
        {
            if (value == null)
                return CreateArgumentNullException(locationName, locationKind);

            // Uses exact equality on the runtime type, so subclasses fail. With Stream as the
            // required type, a MemoryStream instance is rejected.
            return value.GetType() == Value
                ? null
                : CreateArgumentException(value, locationName, locationKind);
        }

        public Exception ValidateValue([ValidatedNotNull]Type value, string locationName, LocationKind locationKind, LocationValidationContext context)
        {
            if (value == null)
                return CreateArgumentNullException(locationName, locationKind);

            // Compares the Type argument itself, so a Type object for a derived class is likewise
            // rejected.
            return value == Value
                ? null
                : CreateArgumentException(value, locationName, locationKind);
        }
    }
}
