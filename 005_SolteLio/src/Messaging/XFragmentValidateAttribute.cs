using System;

namespace SolteLio.Messaging
{
	/// <summary>
	/// Marks a fragment kind whose instances are checked with their own
	/// <see cref="IXArgumentValidate.ArgumentValidate"/> wherever they are taken as arguments.
	/// </summary>
	[AttributeUsage(AttributeTargets.Class | AttributeTargets.Interface, Inherited = true)]
	public sealed class XFragmentValidateAttribute : Attribute
	{
	}
}
