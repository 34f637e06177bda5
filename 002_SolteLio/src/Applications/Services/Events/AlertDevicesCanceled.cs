namespace SolteLio.Applications.Services.Events
{
    /// <summary>
    /// Message with no payload. Raised when a paired alert device has canceled its alert.
    /// </summary>
    public sealed class AlertDevicesCanceled
    {
    }
}
