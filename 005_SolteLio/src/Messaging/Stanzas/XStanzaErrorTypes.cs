namespace SolteLio.Messaging.Stanzas
{
    /// <summary>
    /// Contains identifiers for objects with a type value of type <see cref="string"/> that represent a type for errors indicating what recovery action to take or situation to advertise regarding the stanza.
    /// </summary>
    /// <remarks>
    /// Represents the types of errors that will occur that are encountered while processing a stanza.
    /// </remarks>
    public static class XStanzaErrorTypes
    {
        /// <summary>
        /// The registered name of the stanza error type <i>auth</i> that represents an error condition for retrying as in retrying a stanza once the entity has provided appropriate credentials.
        /// </summary>
        public const string Authenticate = "auth";

        /// <summary>
        /// The registered name of the stanza error type <i>cancel</i> that represents an error condition that will not be resolved by retrying as in not retrying a stanza.
        /// </summary>
        public const string Cancel = "cancel";

        /// <summary>
        /// The registered name of the stanza error type <i>continue</i> that represents an information-only error condition and thus is only a warning which does not prevent ongoing processing of a stanza.
        /// </summary>
        public const string Continue = "continue";

        /// <summary>
        /// The registered name of the stanza error type <i>modify</i> that represents an error condition for modifying a stanza and resending a stanza with action.
        /// </summary>
        public const string Modify = "modify";

        /// <summary>
        /// The registered name of the stanza error type <i>wait</i> that represents an error condition for delaying the sending of a stanza, receiving an answer later.
        /// </summary>
        public const string Wait = "wait";
    }
}
