/*
 * Wraps one sign-up organization entry in a Java object so it can be handed to Java-side adapter
 * APIs, which show it through ToString as the organization name.
 */
using SolteLio.SafeZone.Users.Protocol;
using Java.Lang;
using SolteLio;

namespace SafeZoneApp.UI.SignUp
{
    public class SignUpSelectSafeZoneRow : Object
    {
        public SignUpSelectSafeZoneRow([NotNull] XSafeZoneUserSignUpInfo safeZone)
        {
            SignUpInfo = safeZone;
        }


        public XSafeZoneUserSignUpInfo SignUpInfo { get; }


        public override string ToString()
        {
            return SignUpInfo.OrganizationName;
        }
    }
}
