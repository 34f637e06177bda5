using System;

namespace SolteLio.Messaging
{
	/// <summary>
	/// Marks a fragment kind whose instances are converted to and from their XML element when they are
	/// written as JSON, rather than member by member.
	/// </summary>
	[AttributeUsage(AttributeTargets.Class, Inherited = false)]
	public sealed class XFragmentConverterAttribute : Attribute
	{
	}
}
