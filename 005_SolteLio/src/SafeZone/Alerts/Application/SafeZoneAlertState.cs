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
        Canceling,

        // The names the application layer reads for the same stages.
        None = Inactive,
        Getting = GettingLocation,
        Locating = GettingLocation,
        Sending = SendingLocation,
        Sent = AwaitingAcknowledgement,
        Acknowledging = AwaitingAcknowledgement
    }
}
