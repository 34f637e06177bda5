namespace SafeZoneApp.UI.PasswordReset
{
    /// <summary>
    /// Password Reset Sent Dialog Callbacks.
    /// </summary>
    public interface IPasswordResetSentDialogCallbacks
    {
        /// <summary>
        /// Called when the passweord reset sent dialog is dismissed.
        /// </summary>
        void OnPasswordResentSendDialogDismissed();
    }
}
