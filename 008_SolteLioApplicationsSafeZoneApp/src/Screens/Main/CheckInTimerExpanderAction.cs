namespace SolteLio.Applications.SafeZoneApp.Screens.Main {
    /// <summary>What a press on the check-in timer's note expander does.</summary>
    public enum CheckInTimerExpanderAction {
        ToggleNote,
        Collapse
    }
}
