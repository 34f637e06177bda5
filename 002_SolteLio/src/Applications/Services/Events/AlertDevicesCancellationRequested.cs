namespace SolteLio.Applications.Services.Events
{
    /// <summary>
    /// Message with no payload. Raised when a paired alert device asks to cancel the alert.
    /// </summary>
    public sealed class AlertDevicesCancellationRequested
    {
    }
}
