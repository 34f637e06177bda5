namespace SolteLio.Net.Http;

/// <summary>
/// A set of keys to set values in <see cref="ITracerContext.Items" /> that will be promoted to telemetry properties. Any
/// values in targetted fields.
/// </summary>
/// <remarks>
/// These should continue to be tied to constants defined in <see cref="HttpTracer" />.
/// </remarks>
public static class HttpTracerContextKeys
{
    /// <summary>
    /// Each value is a key into the items collection; renaming one changes the telemetry property
    /// it becomes.
    /// </summary>
    public const String RequesterId = "RequesterId";
    public const String RequestId = "RequestId";
    public const String RequestUri = "RequestUri";
    public const String RequestBody = "RequestBody";
}
