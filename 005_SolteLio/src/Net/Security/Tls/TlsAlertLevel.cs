namespace SolteLio.Net.Security.Tls;

/// <remarks>
/// See https://en.wikipedia.org/wiki/Transport_Layer_Security#Alert_protocol.
/// </remarks>
public enum TlsAlertLevel
{
    /// <summary>
    /// Warning 1 and Fatal 2 match the alert level byte; None 0 is not a wire value.
    /// </summary>
    None = 0,
    Warning = 1,
    Fatal = 2
}
