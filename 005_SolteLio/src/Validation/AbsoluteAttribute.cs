/*
 * Rejects a Uri argument or property value that is null or relative. ValidateValue returns the
 * exception for the PostSharp weaver to throw, or null when the value passes.
 */
using System;
using System.Diagnostics;
using JetBrains.Annotations;
using PostSharp.Aspects;
using PostSharp.Patterns.Contracts;
using PostSharp.Reflection;
using SolteLio.Validation;

namespace SolteLio
{
	[CLSCompliant(false)]
	[AttributeUsage(AttributeTargets.Parameter | AttributeTargets.Property)]
	[DebuggerStepThrough]
	[NotNull]
	[MeansImplicitUse]
	public sealed class AbsoluteAttribute : ArgumentValidatorAttribute, ILocationValidationAspect<Uri>
	{
		protected override string GetErrorMessageCore() => "{0} must be an absolute Uri.";

		public Exception ValidateValue(Uri value, string locationName,
			LocationKind locationKind, LocationValidationContext context)
		{
			// Null is checked first so IsAbsoluteUri is never read through a null reference.
			if (value == null)
			{
				return this.CreateArgumentNullException(locationName, locationKind);
			}

			if (!value.IsAbsoluteUri)
			{
				return this.CreateArgumentException(value, locationName, locationKind);
			}

			return null;
		}
	}
}
