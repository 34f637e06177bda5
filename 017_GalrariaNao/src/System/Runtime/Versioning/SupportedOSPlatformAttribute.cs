/*
 * Declares an internal SupportedOSPlatformAttribute in System.Runtime.Versioning so this
 * assembly's code can carry platform annotations.
 */
namespace System.Runtime.Versioning {

	/// <summary>
	/// Conditional on NEVER, so the compiler drops every use of the attribute unless that symbol is
	/// defined.
	/// </summary>
	[global::System.Diagnostics.Conditional ("NEVER")]
	[global::System.AttributeUsage (
		global::System.AttributeTargets.Assembly |
		global::System.AttributeTargets.Module |
		global::System.AttributeTargets.Class |
		global::System.AttributeTargets.Struct |
		global::System.AttributeTargets.Constructor |
		global::System.AttributeTargets.Method |
		global::System.AttributeTargets.Property |
		global::System.AttributeTargets.Event,
		AllowMultiple = true, Inherited = false)]
	internal sealed class SupportedOSPlatformAttribute : global::System.Attribute {
		public SupportedOSPlatformAttribute (string platformName)
		{
		}
	}
}
