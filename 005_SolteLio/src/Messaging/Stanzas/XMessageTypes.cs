namespace SolteLio.Messaging.Stanzas
{
    /// <summary>
    /// Contains identifiers for objects with a type value of type <see cref="string"/> that represent a type for messages.
    /// </summary>
    /// <remarks>
    /// Represents the types of messages that are transmitted between entities.
    /// </remarks>
    /// <seealso cref="XMessage"/>
    public static class XMessageTypes
    {
        /// <summary>
        /// The registered name of the message type that represents a one-to-one chat session message.
        /// </summary>
        public const string Chat = "chat";

        /// <summary>
        /// The registered name of the message type that signifies its the default message type.
        /// </summary>
        public const string Default = null;

        /// <summary>
        /// The registered name of the message type that represents a message transmitted during an error.
        /// </summary>
        public const string Error = "error";

        /// <summary>
        /// The registered name of the message type that represents a group chat message.
        /// </summary>
        public const string GroupChat = "groupchat";

        /// <summary>
        /// The registered name of the message type that represents a headline message.
        /// </summary>
        public const string Headline = "headline";

        /// <summary>
        /// The registered name of the message type that represents a standalone message.
        /// </summary>
        public const string Normal = "normal";
    }
}
