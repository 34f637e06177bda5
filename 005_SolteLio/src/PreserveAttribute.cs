using System;
using JetBrains.Annotations;

// ReSharper disable once CheckNamespace
namespace SolteLio
{
	/// <summary>
	/// Applied to types and their members to indicate that they have been programmatically indicated as to be preserved
	/// from static analysis
	/// </summary>
	[AttributeUsage(AttributeTargets.All), UsedImplicitly]
	public sealed class PreserveAttribute : Attribute
	{
		/// <summary>
		/// Indicates whether all members of the type are preserved
		/// </summary>
		public bool AllMembers;

		/// <summary>
		/// Indicates whether the preservation is conditional
		/// </summary>
		public bool Conditional;
	}
}
