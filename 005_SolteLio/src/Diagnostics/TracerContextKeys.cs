/*
 * Holds tracer context key names, of which CorrelationId is the only one.
 */
namespace SolteLio.Diagnostics
{
	public static class TracerContextKeys
	{
		public const string CorrelationId = "CorrelationId";
	}
}
