namespace SolteLio.SafeZone.Messages.Domain;

/// <summary>
/// Defines a safe zone message push notification payload.
/// </summary>
public static class SafeZoneMessagePush
{
    /// <summary>
    /// Defines the message type name.
    /// </summary>
    public const string Type = "message";
}
