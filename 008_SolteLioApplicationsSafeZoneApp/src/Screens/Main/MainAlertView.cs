namespace SolteLio.Applications.SafeZoneApp.Screens.Main {
    /// <summary>The part of the main screen that holds the alert: the buttons, a raised alert,
    /// the emergency recommendation or the failure.</summary>
    public enum MainAlertView {
        Buttons,
        Alert,
        RecommendEmergency,
        AlertFailed
    }
}
