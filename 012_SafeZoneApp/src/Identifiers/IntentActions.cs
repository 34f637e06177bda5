/*
 * Holds the string constant used as the main navigation intent action.
 */
namespace SafeZoneApp.Identifiers
{
    public static class IntentActions
    {
        public const string NavigateToMain = "navigateToMain";
    }
}
