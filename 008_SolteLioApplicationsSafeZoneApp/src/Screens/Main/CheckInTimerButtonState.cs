namespace SolteLio.Applications.SafeZoneApp.Screens.Main {
    /// <summary>The timer button offers a check-in timer, or a set time while one runs.</summary>
    public enum CheckInTimerButtonState {
        CheckInTimer,
        SetTime
    }
}
