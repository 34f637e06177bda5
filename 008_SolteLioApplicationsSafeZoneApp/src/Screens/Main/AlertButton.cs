namespace SolteLio.Applications.SafeZoneApp.Screens.Main {
    /// <summary>The three alert buttons of the main screen.</summary>
    public enum AlertButton {
        Emergency,
        FirstAid,
        Help
    }
}
