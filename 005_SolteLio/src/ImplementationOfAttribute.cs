/*
 * Checks that a property or parameter, given either as an object or as a Type, is an
 * implementation of the type passed to the constructor. The constructor stores that type, and the
 * message arguments expose it for the error text. Each ValidateValue overload returns an
 * argument-null exception for null input and otherwise defers to the IsImplementationOf extension.
 * AllowMultiple lets several of these be placed on one location, each with its own required type.
 */
namespace SolteLio
{
    using SolteLio.Validation;
    using PostSharp.Aspects;
    using PostSharp.Reflection;
    using System;
    using System.Diagnostics;
    using System.Runtime;

    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Parameter, AllowMultiple = true), CLSCompliant(false), DebuggerStepThrough]
    public sealed class ImplementationOfAttribute : ArgumentValidatorAttribute, ILocationValidationAspect<object>, ILocationValidationAspect<Type>
    {
        /// <summary>
        ///     Construct a new <see cref="ImplementationOfAttribute"/>.
        /// </summary>
        /// <param name="value">An object implementation value.</param>
        public ImplementationOfAttribute(Type value)
        {
            // Rejects a null type before it is stored, since both checks and the error message use
            // it.
            Validate.Argument.IsNotNull(nameof(value), value);
            Value = value;
        }

        /// <summary>
        ///     Object Type implementation value. Cannot be <c>null</c>.
        /// </summary>
        private Type Value { get; }

        protected override string GetErrorMessageCore()
        {
            return "{0} must be an implementation of {4}.";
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

            // Tests the object's runtime type rather than the declared type of the location, so
            // the instance actually passed decides the result.
            return value.GetType().IsImplementationOf(Value)
                ? null
                : CreateArgumentException(value, locationName, locationKind);
        }

        public Exception ValidateValue([ValidatedNotNull]Type value, string locationName, LocationKind locationKind, LocationValidationContext context)
        {
            if (value == null)
                return CreateArgumentNullException(locationName, locationKind);

            // Here the argument is itself the type to test, so no GetType call is made.
            return value.IsImplementationOf(Value)
                ? null
                : CreateArgumentException(value, locationName, locationKind);
        }
    }
}
