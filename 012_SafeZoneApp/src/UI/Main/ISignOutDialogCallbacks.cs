namespace SafeZoneApp.UI.Main
{
    /// <summary>
    /// Sign Out Dialog Callbacks.
    /// </summary>
    public interface ISignOutDialogCallbacks
    {
        /// <summary>
        /// Updates the users information if the user clicks the OK button.
        /// </summary>
        void OnSignOutDialogOk();

        /// <summary>
        /// Updates the users information if the user clicks the sign out button.
        /// </summary>
        void OnSignOutClick();
    }
}
