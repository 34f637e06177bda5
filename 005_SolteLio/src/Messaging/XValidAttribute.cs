using System;
using System.Diagnostics;
using PostSharp.Aspects;
using PostSharp.Reflection;
using SolteLio.Validation;

namespace SolteLio.Messaging
{
	/// <summary>
	/// Requires a protocol object that passes its own <see cref="IXArgumentValidate.ArgumentValidate"/>
	/// check in the given context; null is refused unless <see cref="AllowNull"/> is set.
	/// </summary>
	[AttributeUsage(AttributeTargets.Parameter | AttributeTargets.Property)]
	[CLSCompliant(false)]
	[DebuggerStepThrough]
	public sealed class XValidAttribute : ArgumentValidatorAttribute,
		ILocationValidationAspect<IXArgumentValidate>
	{
		public XValidAttribute()
		{
		}

		public XValidAttribute(string context)
		{
			Context = context;
		}

		public bool AllowNull { get; set; }

		/// <summary>
		/// The context category handed to <see cref="IXArgumentValidate.ArgumentValidate"/>.
		/// </summary>
		public string Context { get; }

		protected override string GetErrorMessageCore()
			=> "{0} must be valid.";

		public Exception ValidateValue(
			[ValidatedNotNull] IXArgumentValidate value,
			string locationName,
			LocationKind locationKind,
			LocationValidationContext context)
		{
			if (value == null)
				return AllowNull ? null : CreateArgumentNullException(locationName, locationKind);

			// The object's own check throws; its exception is what the caller gets.
			try
			{
				value.ArgumentValidate(Context);
			}
			catch (ArgumentException exception)
			{
				return exception;
			}

			return null;
		}
	}
}
