/*
 * Checks that an argument or property is assignable to a target type given in the constructor. The
 * checked type is either a Type value itself or the runtime type of an object. AllowMultiple lets
 * several targets be stacked on one location, and each is validated separately. Null fails in both
 * overloads.
 */
#region

using System;
using System.Diagnostics;
using SolteLio;
using JetBrains.Annotations;
using PostSharp.Aspects;
using PostSharp.Patterns.Contracts;
using PostSharp.Reflection;
using SolteLio.Validation;

#endregion

namespace SolteLio
{
	[CLSCompliant(false)]
	[AttributeUsage(AttributeTargets.Parameter | AttributeTargets.Property, AllowMultiple = true)]
	[DebuggerStepThrough]
	[NotNull]
	[MeansImplicitUse]
	public sealed class AssignableToAttribute : ArgumentValidatorAttribute,
		ILocationValidationAspect<Type>, ILocationValidationAspect<object>
	{
		public AssignableToAttribute(Type value)
		{
			// A null target is rejected at construction, so both ValidateValue overloads can use
			// Value without a check.
			Validate.Argument.IsNotNull(nameof(value), value);
			this.Value = value;
		}

		private Type Value { get; }

		protected override string GetErrorMessageCore() => "{0} must be assignable to {4}.";

		protected override object[] GetErrorMessageArgumentsCore()
		{
			return new object[] {
				this.Value
			};
		}

		public Exception ValidateValue([ValidatedNotNull] object value,
			string locationName, LocationKind locationKind, LocationValidationContext context)
		{
			if (value == null)
			{
				return this.CreateArgumentNullException(locationName, locationKind);
			}

			// The object's runtime type is tested, not the declared type: a string passed where
			// object is declared is checked as String.
			if (!value.GetType().IsAssignableTo(this.Value))
			{
				return this.CreateArgumentException(value, locationName, locationKind);
			}

			return null;
		}

		public Exception ValidateValue([ValidatedNotNull] Type value,
			string locationName, LocationKind locationKind, LocationValidationContext context)
		{
			if (value == null)
			{
				return this.CreateArgumentNullException(locationName, locationKind);
			}

			if (!value.IsAssignableTo(this.Value))
			{
				return this.CreateArgumentException(value, locationName, locationKind);
			}

			return null;
		}
	}
}
