/*
 * Rejects a Stream location that is null or whose CanRead reports false at validation time. It
 * returns the exception for the weaver to throw, or null when reading is supported.
 */
#region

using System;
using System.Diagnostics;
using System.IO;
using JetBrains.Annotations;
using PostSharp.Aspects;
using PostSharp.Patterns.Contracts;
using PostSharp.Reflection;
using SolteLio.Validation;

#endregion

namespace SolteLio
{
	[CLSCompliant(false)]
	[AttributeUsage(AttributeTargets.Parameter | AttributeTargets.Property)]
	[DebuggerStepThrough]
	[NotNull]
	[MeansImplicitUse]
	public sealed class CanReadAttribute : ArgumentValidatorAttribute, ILocationValidationAspect<Stream>
	{
		protected override string GetErrorMessageCore() => "{0} must support reading.";

		public Exception ValidateValue([ValidatedNotNull] Stream value, string locationName,
			LocationKind locationKind, LocationValidationContext context)
		{
			// The null check comes first so CanRead is never read through a null reference.
			if (value == null)
			{
				return this.CreateArgumentNullException(locationName, locationKind);
			}

			if (!value.CanRead)
			{
				return this.CreateArgumentException(value, locationName, locationKind);
			}

			return null;
		}
	}
}
