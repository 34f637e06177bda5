/*
 * HostName is the only member and, at 0, also the default.
 */
namespace SolteLio.Net.Security.Tls;

/// <remarks>See https://tools.ietf.org/html/rfc3546#section-3.1.</remarks>
public enum TlsServerNameType
{
    HostName    = 0
}
