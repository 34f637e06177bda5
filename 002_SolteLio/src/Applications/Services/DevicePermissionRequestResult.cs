namespace SolteLio.Applications.Services {

    using SolteLio.Threading.Tasks;

    /// <summary>
    /// Prompted means the user was asked, not that a decision was made.
    /// </summary>
    [CancelAsync]
    public enum DevicePermissionRequestResult {

        Prompted,
        Granted,
        Denied,

        // Names the callers use for a granted request.
        Success = Granted,
        Allowed = Granted,
        PermissionOrPromptSuccess = Granted,

        // The user was sent to the system settings page; the outcome is not known yet.
        RedirectedToSettings,

        // The permission does not exist on this device or OS version.
        NotApplicable,

        // Nothing had to be requested.
        NotNeeded

    }

}
