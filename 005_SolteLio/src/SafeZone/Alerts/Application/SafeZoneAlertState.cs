namespace SolteLio.SafeZone.Alerts.Application
{
    /// <summary>
    /// Progresses roughly in declaration order from raising to resolution; Canceling can interrupt
    /// it.
    /// </summary>
    public enum SafeZoneAlertState
    {
        Inactive,
        GettingLocation,
        SendingLocation,
        AwaitingAcknowledgement,
        Acknowledged,
        Resolved,
        Canceling
    }
}
