using System;

namespace SolteLio
{
	/// <summary>
	/// Names an exception type the marked member throws on purpose, so that tracing does not
	/// report it as a fault.
	/// </summary>
	[AttributeUsage(AttributeTargets.Constructor | AttributeTargets.Method | AttributeTargets.Property, AllowMultiple = true)]
	public sealed class ExplicitExceptionAttribute : Attribute
	{
		public ExplicitExceptionAttribute(Type exceptionType)
		{
			ExceptionType = exceptionType;
		}

		public Type ExceptionType { get; }
	}
}
