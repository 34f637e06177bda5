namespace SolteLio.SafeZone.Core.Domain;

/// <summary>
/// Defines push task names for safezone.
/// </summary>
public static class SafeZonePushTaskNames
{
    /// <summary>
    /// Defines a new version available push task.
    /// </summary>
    public const string NewVersionCheck = "NewVersionCheck";

    /// <summary>
    /// Defines a recover push task.
    /// </summary>
    public const string Recover = "Recover";

    /// <summary>
    /// Defines an updated cached safe zone for offline use push task.
    /// </summary>
    public const string UpdateCachedSafeZones = "UpdateCachedSafeZones";

    /// <summary>
    /// Defines an update software info push task.
    /// </summary>
    public const string UpdateSoftwareInfo = "UpdateSoftwareInfo";

    /// <summary>
    /// Defines a register push token task.
    /// </summary>
    public const string RegisterPushToken = "RegisterPushToken";
}
