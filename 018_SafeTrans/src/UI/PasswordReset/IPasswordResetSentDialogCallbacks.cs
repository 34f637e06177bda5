namespace SafeTrans.UI.PasswordReset;

/// <summary>
/// Implemented by the screen that shows the password-reset-sent dialog.
/// </summary>
public interface IPasswordResetSentDialogCallbacks
{
    /// <summary>
    /// How the user avoids specifying a new password immediately after
    /// resending the reset password email.
    /// </summary>
    void OnPasswordResentSendDialogDismissed();
}
