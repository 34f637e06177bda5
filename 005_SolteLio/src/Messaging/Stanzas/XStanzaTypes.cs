namespace SolteLio.Messaging.Stanzas
{
    /// <summary>
    /// Contains identifiers for objects with a type value of type <see cref="string"/> that represent a type for stanzas.
    /// </summary>
    public static class XStanzaTypes
    {
        /// <summary>
        /// The registered name of the stanza type <i>error</i> that denotes an error was encountered and is to be transmitted back to signal inability to process the specified stanza.
        /// </summary>
        public const string Error = "error";
    }
}
