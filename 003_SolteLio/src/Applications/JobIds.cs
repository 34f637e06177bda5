/*
 * Names the jobs run by the Android services. Each value comes from nameof, so it equals the
 * constant's own identifier, and renaming a constant also changes the job name string.
 */
namespace SolteLio.Applications;

/// <summary>
/// Names of the jobs in the Android services.
/// </summary>
public static class JobIds
{
    public const string BootService = nameof(BootService);
    public const string ConfigRefreshService = nameof(ConfigRefreshService);
    public const string VersionCheckService = nameof(VersionCheckService);
    public const string WatchDogService = nameof(WatchDogService);
    public const string UpdateSoftwareInfo = nameof(UpdateSoftwareInfo);
    public const string RegisterPushToken = nameof(RegisterPushToken);
    public const string SessionNotificationService = nameof(SessionNotificationService);
}
