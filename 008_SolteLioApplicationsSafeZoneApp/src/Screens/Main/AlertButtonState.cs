namespace SolteLio.Applications.SafeZoneApp.Screens.Main {
    /// <summary>An alert button is enabled, or animating while its alert is being raised.</summary>
    public enum AlertButtonState {
        Enabled,
        Animating
    }
}
