/*
 * Declares `SupportedOSPlatformAttribute` locally so that `[SupportedOSPlatform("android")]`
 * compiles, and `Conditional("NEVER")` drops every use of it unless `NEVER` is defined.
 */
#nullable enable

namespace System.Runtime.Versioning
{
	[global::System.Diagnostics.Conditional("NEVER")]
	[global::System.AttributeUsage (global::System.AttributeTargets.Assembly | global::System.AttributeTargets.Module | global::System.AttributeTargets.Class | global::System.AttributeTargets.Struct | global::System.AttributeTargets.Constructor | global::System.AttributeTargets.Method | global::System.AttributeTargets.Property | global::System.AttributeTargets.Event, AllowMultiple = true, Inherited = false)]
	sealed class SupportedOSPlatformAttribute : global::System.Attribute
	{
		/// <summary>
		/// The platform name is accepted but not stored.
		/// </summary>
		public SupportedOSPlatformAttribute (string platformName)
		{
		}
	}
}
