namespace SolteLio.Applications.SafeZoneApp.Screens.Main {
    /// <summary>The check-in button follows the check-in service's state.</summary>
    public enum CheckInButtonState {
        CheckedOut,
        CheckingIn,
        CheckedIn,
        CheckingOut,
        Animating
    }
}
