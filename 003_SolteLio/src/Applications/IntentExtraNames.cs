/*
 * Holds the string keys under which values are put into and read from Android intent extras, so
 * the sender and the receiver of an intent agree on one spelling for each value.
 */
namespace SolteLio.Applications;

/// <summary>
/// Names of the intent extras used by this application.
/// </summary>
public static class IntentExtraNames
{
    /// <summary>
    /// Each value is the camel-cased form of its constant's name; an extra written under one key is
    /// found only when it is read with the same key.
    /// </summary>
    public const string AlarmInterval = "alarmInterval";
    public const string CapturedImage = "capturedImage";
    public const string DataForm = "dataForm";
    public const string IsChatMessage = "isChatMessage";
    public const string NotificationId = "notificationId";
    public const string NotificationUrl = "notificationUrl";
    public const string RegionId = "regionId";
    public const string RegistrationStatus = "registrationStatus";
    public const string ResizedImage = "resizedImage";
    public const string SelectedSafeZoneId = "selectedSafeZoneId";
    public const string SafeZoneId = "safeZoneId";
    public const string ShouldCheckIn = "shouldCheckIn";
    public const string SignInUrl = "signInUrl";
    public const string SignUpInfo = "signUpInfo";
    public const string SignUp = "signUp";
    public const string SignUpToken = "signUpToken";
    public const string SignInStatus = "signInStatus";
    public const string UserId = "userId";
    public const string EmailAddress = "emailAddress";
    public const string Password = "password";
    public const string Token = "token";
}
