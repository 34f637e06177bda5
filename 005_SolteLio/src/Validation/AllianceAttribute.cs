/*
 * Checks that an XServerId location holds an alliance id, as judged by XSafeZone.IsAllianceId.
 * Setting AllowNull lets null through instead of failing it. A returned exception marks the value
 * invalid, and null marks it valid.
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
	public sealed class AllianceAttribute : ArgumentValidatorAttribute, ILocationValidationAspect<XServerId>
	{
		public bool AllowNull { get; set; }

		protected override string GetErrorMessageCore() => "{0} must be an alliance id.";

		public Exception ValidateValue([ValidatedNotNull] XServerId value, string locationName,
			LocationKind locationKind, LocationValidationContext context)
		{
			// With AllowNull false, null falls to the next check and yields an
			// ArgumentNullException before IsAllianceId ever sees it.
			if (this.AllowNull && value == null)
			{
				return null;
			}

			if (value == null)
			{
				return this.CreateArgumentNullException(locationName, locationKind);
			}

			if (!XSafeZone.IsAllianceId(value))
			{
				return this.CreateArgumentException(value, locationName, locationKind);
			}

			return null;
		}
	}
}
