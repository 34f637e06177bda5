using System;

namespace SolteLio.Messaging
{
	/// <summary>
	/// Marks a class that is meant to be derived from outside this library.
	/// </summary>
	[AttributeUsage(AttributeTargets.Class, Inherited = false)]
	public sealed class InheritableAttribute : Attribute
	{
	}
}
