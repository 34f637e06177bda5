namespace SolteLio.Applications.SafeZoneApp.Screens.Main {
    /// <summary>The information panel shows the safe zone, or the check-in timer's count-down.</summary>
    public enum InformationPanelView {
        SafeZoneInformation,
        CheckInTimerCountDown
    }
}
