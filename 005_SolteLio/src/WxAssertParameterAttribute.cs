using System;

namespace SolteLio
{
	/// <summary>
	/// Marks a parameter that the method asserts on entry; the method body does the check.
	/// </summary>
	[AttributeUsage(AttributeTargets.Parameter)]
	public sealed class WxAssertParameterAttribute : Attribute
	{
	}
}
