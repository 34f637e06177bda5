namespace SolteLio.Diagnostics
{
	/// <summary>
	/// Priorities of the project's aspects where one is set by name: tracing sits between the
	/// class-level cancellation (0x08000000) and that of the services (0x18000000).
	/// </summary>
	public static class AspectPriorities
	{
		public const int TraceAsync = 0x10000000;
	}
}
