using System;

namespace SolteLio.Messaging
{
	/// <summary>
	/// Marks a class as a fragment kind: a typed view over one XML element of the protocol.
	/// </summary>
	[AttributeUsage(AttributeTargets.Class, Inherited = false)]
	public sealed class FragmentAttribute : Attribute
	{
	}
}
