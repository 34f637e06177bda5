namespace SolteLio.Net.Http;

/// <summary>
/// https://www.w3.org/Protocols/rfc2616/rfc2616-sec9.html
/// </summary>
public enum HttpMethod
{
    /// <summary>
    /// Members carry no wire value; map each to its method string by name, for example Get to GET.
    /// </summary>
    Get,
    Put,
    Post,
    Patch,
    Delete,

    /// <summary>
    /// Used to find out if a resource is available, client can use to validate
    /// provided links before use.
    /// </summary>
    Head,

    /// <summary>
    /// Used to identify characteristics of a resource without actually accessing it.
    /// </summary>
    Options,

    /// <summary>
    /// OK to safely ignore, but don't throw an exception. This method will be dropped
    /// by servers and clients eventually.
    /// </summary>
    Trace,
}
