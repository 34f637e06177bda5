namespace SolteLio.Applications.SafeZoneApp.Screens.Main {
    /// <summary>The torch is unavailable, off or on.</summary>
    public enum TorchButtonState {
        Disabled,
        Off,
        On
    }
}
