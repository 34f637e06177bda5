namespace SolteLio.Messaging.Modules.UserRegistration.Protocol
{
    /// <summary>
    /// Contains identifiers for objects with the value of type <see cref="string"/> that represent a type for registration aliases.
    /// </summary>
    /// <remarks>
    /// Represents the types of aliases that are associated with a user registration.
    /// </remarks>
    /// <seealso cref="XRegistrationAlias"/>
    public static class XRegistrationAliasTypes
    {
        /// <summary>
        /// The registered name of the registration alias that represents the email address type for the alias.
        /// </summary>
        public const string EmailAddress = "email";

        /// <summary>
        /// The registered name of the registration alias that represents the identity provider type for the alias.
        /// </summary>
        public const string Idp = "idp";
    }
}
