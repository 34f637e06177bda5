namespace SolteLio.Diagnostics
{
	/// <summary>
	/// Priorities that order the aspects on one member; PostSharp applies lower values first.
	/// </summary>
	public static class AspectPriorities
	{
		public const int TraceAsync = 268435456;
	}
}
