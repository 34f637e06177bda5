namespace SolteLio.Applications.Services.Events
{
    /// <summary>
    /// Message with no payload. Raised once the current alert has been canceled.
    /// </summary>
    public sealed class AlertCanceled
    {
    }
}
