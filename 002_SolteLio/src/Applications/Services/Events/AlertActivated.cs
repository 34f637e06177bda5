namespace SolteLio.Applications.Services.Events
{
    /// <summary>
    /// Message with no payload. Raised once an alert has been activated.
    /// </summary>
    public sealed class AlertActivated
    {
    }
}
