namespace SolteLio.Net.Http;

/// <remarks>
/// While most header names have the form "Xxx-Xxx" you can use any casing you wish
/// to look headers up in a collection.
/// 
/// See https://www.w3.org/Protocols/rfc2616/rfc2616-sec4.html#sec4.2.
/// </remarks>
public static class HttpHeaderNames
{
    /// <summary>
    /// Header lookups ignore case, so "x-api-test" finds the same entry as this name.
    /// </summary>
    public const String ApiTest = "X-API-Test";

    /// <remarks>
    /// A corrolation id can be provided by the caller that will be returned to the 
    /// client via a header.
    /// </remarks>
    public const String CorrelationId = "X-Correlation-ID";

    /// <remarks>
    /// https://en.wikipedia.org/wiki/X-Forwarded-For.
    /// </remarks>
    public const String ForwardedFor = "X-Forwarded-For";

    public const String ContinuationToken = "X-Continuation-Token";
}
