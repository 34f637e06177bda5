namespace SolteLio.Applications.SafeZoneApp.Screens.Main {
    /// <summary>
    /// State of one step (getting location, sending it, awaiting acknowledgement) of a raised
    /// alert: not started, in progress, done, failed, or given up.
    /// </summary>
    public enum AlertProgressIconState {
        BeforeProcess,
        Process,
        PartDoneSuccess,
        PartDoneFail,
        TotalDone
    }
}
