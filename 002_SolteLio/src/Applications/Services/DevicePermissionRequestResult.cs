namespace SolteLio.Applications.Services {

    using SolteLio.Threading.Tasks;

    /// <summary>
    /// Prompted means the user was asked, not that a decision was made.
    /// </summary>
    [CancelAsync]
    public enum DevicePermissionRequestResult {

        Prompted,
        Granted,
        Denied

    }

}
