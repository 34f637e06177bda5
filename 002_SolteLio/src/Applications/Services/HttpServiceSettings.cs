#region

using System;

#endregion

namespace SolteLio.Applications.Services;

/// <summary>
///     Http service settings for SafeZone.
/// </summary>
public class HttpServiceSettings : Settings
{
    private string _hostName = "safezone.soltelio.example";

    /// <summary>
    /// Defaults are https on 443, which HttpService treats as the default port, so request URLs may
    /// then omit it.
    /// </summary>
    private int _port = 443;

    /// <summary>
    /// HttpService compares this with == against the lowercase scheme constants, so "HTTPS" gets no
    /// default-port handling.
    /// </summary>
    private string _scheme = Uri.UriSchemeHttps;

    [Preserve]
    public HttpServiceSettings()
    {
    }

    /// <summary>
    ///     Gets or sets the host name.
    /// </summary>
    [NotEmpty]
    public string HostName
    {
        get => _hostName;
        set => _hostName = value;
    }

    /// <summary>
    ///     Gets or sets the port.
    /// </summary>
    [Bounded(0, 65535)]
    public int Port
    {
        get => _port;
        set => _port = value;
    }

    /// <summary>
    ///     Gets or sets the URI scheme name.
    /// </summary>
    /// <value>
    /// This can be HTTP or HTTPS; or any other protocol that supports
    /// HTTP/HTTPS-style URI host name/port syntax.
    /// </value>
    public string Scheme
    {
        get => _scheme;
        set => _scheme = value;
    }
}
