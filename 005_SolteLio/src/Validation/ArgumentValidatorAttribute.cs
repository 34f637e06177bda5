/*
 * Base for the project's contract attributes, wrapping PostSharp's LocationContractAttribute so
 * subclasses build their failure exceptions through one set of helpers. Each message method
 * delegates to a Core counterpart, and the Core defaults fall back to the base class. Subclasses
 * override the Core methods to supply their own text or arguments.
 */
namespace SolteLio.Validation
{
	using System;
	using System.Diagnostics;
	using JetBrains.Annotations;
	using PostSharp.Patterns.Contracts;
	using PostSharp.Reflection;
	using NotNullAttribute = JetBrains.Annotations.NotNullAttribute;

	[CLSCompliant(false)]
	[NotNull]
	[MeansImplicitUse]
	[AttributeUsage(AttributeTargets.Parameter | AttributeTargets.Property)]
	[DebuggerStepThrough]
	[PublicAPI]
	public abstract class ArgumentValidatorAttribute : LocationContractAttribute
	{
		#region Protected Methods

		protected virtual object[] GetErrorMessageArguments() => this.GetErrorMessageArgumentsCore();

		protected virtual string GetErrorMessage() => this.GetErrorMessageCore();

		protected virtual object[] GetErrorMessageArgumentsCore() => base.GetErrorMessageArguments();

		protected virtual string GetErrorMessageCore() => base.GetErrorMessage();

		protected ArgumentException CreateArgumentException(object value, string locationName,
			LocationKind locationKind) => base.CreateArgumentException(value, locationName, locationKind);

		/// <summary>
		/// No value is passed for a null failure, since there is none to report.
		/// </summary>
		protected ArgumentNullException CreateArgumentNullException(string locationName,
			LocationKind locationKind) => base.CreateArgumentNullException(null, locationName, locationKind);

		protected ArgumentOutOfRangeException CreateArgumentOutOfRangeException(object value, string locationName,
			LocationKind locationKind) => base.CreateArgumentOutOfRangeException(value, locationName, locationKind);

		#endregion Protected Methods
	}
}
