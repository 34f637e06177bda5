using System;

namespace SolteLio.Diagnostics
{
	/// <summary>
	/// Leaves the marked member out of the automatic argument and state checks; its body does
	/// its own.
	/// </summary>
	[AttributeUsage(AttributeTargets.Constructor | AttributeTargets.Method | AttributeTargets.Property)]
	public sealed class IgnoreAutoChecksAttribute : Attribute
	{
	}
}
