using System;
using JetBrains.Annotations;

// ReSharper disable once CheckNamespace
namespace SolteLio
{
	/// <summary>
	/// Applied to a type to indicate that it and all its members are to be preserved from static
	/// analysis, as <see cref="PreserveAttribute"/> with <see cref="PreserveAttribute.AllMembers"/> set.
	/// </summary>
	[AttributeUsage(AttributeTargets.Class | AttributeTargets.Struct | AttributeTargets.Interface), UsedImplicitly]
	public sealed class PreserveMembersAttribute : Attribute
	{
	}
}
