namespace SolteLio.SafeZone.Messages.Protocol;

/// <summary>
/// Defines the states for a message alert.
/// </summary>
public static class XSafeZoneMessageAlertStates
{
    /// <summary>
    /// Defines the acknowledged alert state.
    /// </summary>
    public const string Acknowledged = "acknowledged";

    /// <summary>
    /// Defines the canceled alert state.
    /// </summary>
    public const string Canceled = "canceled";

    /// <summary>
    /// Defines the raised alert state.
    /// </summary>
    public const string Raised = "raised";

    /// <summary>
    /// Defines the resolved alert state.
    /// </summary>
    public const string Resolved = "resolved";

    /// <summary>
    /// Defines the restored alert state.
    /// </summary>
    public const string Restored = "restored";
}
