using System;

namespace SolteLio.Validation
{
	/// <summary>
	/// Tells code analysis that the marked parameter is not null once the method returns.
	/// </summary>
	[AttributeUsage(AttributeTargets.Parameter)]
	public sealed class ValidatedNotNullAttribute : Attribute
	{
	}
}
