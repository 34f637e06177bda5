namespace SolteLio.SafeZone.Messages.Protocol;

/// <summary>
/// Defines safe zone messaging tags.
/// </summary>
public static class XSafeZoneMessageTags
{
    /// <summary>
    /// Gets the safe zone message name space.
    /// </summary>
    public const string NameSpace = "safezone_message";

    /// <summary>
    /// Gets the subsystem tag.
    /// </summary>
    public const string Subsystem = "subsystem";
}
