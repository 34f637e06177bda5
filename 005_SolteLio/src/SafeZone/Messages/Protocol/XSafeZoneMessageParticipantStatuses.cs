namespace SolteLio.SafeZone.Messages.Protocol;

/// <summary>
/// Defines statuses for a message participant.
/// </summary>
public static class XSafeZoneMessageParticipantStatuses
{
    /// <summary>
    /// Defines the offline participant state.
    /// </summary>
    public const string Offline = "offline";

    /// <summary>
    /// Defines the online participant state.
    /// </summary>
    public const string Online = "online";
}
