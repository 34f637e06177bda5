/*
 * Inverse of the alliance check: an XServerId location passes only when XSafeZone.IsAllianceId
 * says it is not an alliance id. AllowNull decides whether null is accepted or reported as an
 * ArgumentNullException.
 */
using System;
using System.Diagnostics;
using SolteLio.Messaging;
using SolteLio.SafeZone.Core.Protocol;
using JetBrains.Annotations;
using PostSharp.Aspects;
using PostSharp.Patterns.Contracts;
using PostSharp.Reflection;

namespace SolteLio.Validation
{
	[CLSCompliant(false)]
	[AttributeUsage(AttributeTargets.Parameter | AttributeTargets.Property)]
	[DebuggerStepThrough]
	[NotNull]
	[MeansImplicitUse]
	public sealed class NotAllianceAttribute : ArgumentValidatorAttribute, ILocationValidationAspect<XServerId>
	{
		public bool AllowNull { get; set; }

		protected override string GetErrorMessageCore() => "{0} must not be an alliance id.";

		public Exception ValidateValue([ValidatedNotNull] XServerId value, string locationName,
			LocationKind locationKind, LocationValidationContext context)
		{
			if (this.AllowNull && value == null)
			{
				return null;
			}

			if (value == null)
			{
				return this.CreateArgumentNullException(locationName, locationKind);
			}

			// Null never reaches IsAllianceId, because both null branches above return first,
			// whatever AllowNull is set to.
			if (XSafeZone.IsAllianceId(value))
			{
				return this.CreateArgumentException(value, locationName, locationKind);
			}

			return null;
		}
	}
}
