namespace SolteLio.SafeZone.Messages.Protocol;

/// <summary>
/// Defines the states for a message participant is in.
/// </summary>
public static class XSafeZoneMessageParticipantStates
{
    /// <summary>
    /// Defines the joined participant state.
    /// </summary>
    public const string Joined = "joined";

    /// <summary>
    /// Defines the removed participant state.
    /// </summary>
    public const string Removed = "removed";

    /// <summary>
    /// Defines the purged participant state.
    /// </summary>
    public const string Purged = "purged";
}
