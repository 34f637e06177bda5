namespace SolteLio.Messaging.Stanzas
{
    /// <summary>
    /// Contains identifiers for objects with a value of type <see cref="string"/> that represents what the user is doing at that moment.
    /// </summary>
    /// <remarks>
    /// Represents the states of what user is doing at a moment in time.
    /// </remarks>
    public static class XShowStates
    {
        /// <summary>
        /// The registered name of the show state <i>away</i> that represents a away state, ideal when the user is not at their computer for an extended period of time.
        /// </summary>
        public const string Away = "away";

        /// <summary>
        /// The registered name of the show state <i>chat</i> that represents the user being extra active in something.
        /// </summary>
        public const string Chat = "chat";

        /// <summary>
        /// The registered name of the show state <i>dnd</i> that represents asking not be disturbed.
        /// </summary>
        public const string DoNotDisturb = "dnd";

        /// <summary>
        /// The registered name of the show state <i>xa</i> that represents away for a prolonged amount of time.
        /// </summary>
        public const string ExtendedAway = "xa";
    }
}
