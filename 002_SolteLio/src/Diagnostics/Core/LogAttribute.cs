using System;
using PostSharp.Extensibility;

namespace SolteLio.Diagnostics.Core
{
	/// <summary>
	/// Asks for the members of the marked type to be logged, under the given profile and at the
	/// given level. Plain: nothing is woven.
	/// </summary>
	[AttributeUsage(AttributeTargets.Class | AttributeTargets.Struct | AttributeTargets.Method | AttributeTargets.Property,
		AllowMultiple = true, Inherited = false)]
	public sealed class LogAttribute : MulticastAttribute
	{
		public LogAttribute(LogLevel profile, LogLevel level)
		{
			Profile = profile;
			Level = level;
		}

		public LogLevel Profile { get; }

		public LogLevel Level { get; }
	}

	/// <summary>
	/// The levels a <see cref="LogAttribute"/> names.
	/// </summary>
	public enum LogLevel
	{
		Trace,
		Diagnostics
	}
}
