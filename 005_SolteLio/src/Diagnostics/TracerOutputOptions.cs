/*
 * Flags that choose which parts of a trace record are written and which information is redacted.
 */
using System;

namespace SolteLio.Diagnostics
{
	[Flags]
	public enum TracerOutputOptions
	{
		None = 0,
		CausalChain = 1 << 0,
		ContextChain = 1 << 1,
		DateTime = 1 << 2,
		Timestamp = 1 << 3,
		Location = 1 << 4,
		Exception = 1 << 5,
		InstanceType = 1 << 6,
		PreserveAsyncStackFrames = 1 << 12,
		RedactPersonallyIdentifiableInformation = 1 << 16,
		RedactGeoLocationInformation = 1 << 17,
		/// <summary>
		/// Combines both redaction bits, 65536 + 131072 = 196608, so personal and geo-location
		/// redaction turn on together.
		/// </summary>
		RedactSensitiveInformation = 1 << 16 | 1 << 17,
		/// <summary>
		/// Evaluates to 1 + 4 + 8 + 32 + 4096 = 4141; context chain, location, instance type and
		/// redaction stay off.
		/// </summary>
		Default =
			CausalChain |
			DateTime |
			Timestamp |
			Exception |
			PreserveAsyncStackFrames
	}
}
