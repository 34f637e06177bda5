namespace SolteLio.Applications.SafeZoneApp.Screens.SignUp
{
    /// <summary>
    /// The stage the search for sign-ups is in: first the device's location, then the sign-ups
    /// near it.
    /// </summary>
    public enum GetSignUpInfosProgress
    {
        GettingLocation,
        GettingSignUps
    }
}
