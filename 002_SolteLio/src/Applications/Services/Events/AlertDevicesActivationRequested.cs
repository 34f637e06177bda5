namespace SolteLio.Applications.Services.Events
{
    /// <summary>
    /// Message with no payload. Raised when a paired alert device asks for an alert.
    /// </summary>
    public sealed class AlertDevicesActivationRequested
    {
    }
}
