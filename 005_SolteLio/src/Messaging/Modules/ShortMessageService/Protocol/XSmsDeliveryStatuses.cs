namespace SolteLio.Messaging.Modules.ShortMessageService.Protocol
{
    /// <summary>
    /// Contains identifiers for objects with a named value of type <see cref="string"/> that represent a message delivery status for instances of an <see cref="XSmsCompleted"/>.
    /// </summary>
    public static class XSmsDeliveryStatuses
    {
        /// <summary>
        /// The registered name of the SMS delivery status element that denotes that the message has been accepted for delivery but not yet delivered to the handset.
        /// </summary>
        public const string Accepted = "accepted";

        /// <summary>
        /// The registered name of the SMS delivery status element that denotes that the message has been delivered to the handset.
        /// </summary>
        public const string Delivered = "delivered";

        /// <summary>
        /// The registered name of the SMS delivery status element that denotes that the message has reached the destination handler but not yet delivered to the handset.
        /// </summary>
        public const string Enroute = "enroute";

        /// <summary>
        /// The registered name of the SMS delivery status element that denotes that the message has expired before delivery to the handset.
        /// </summary>
        public const string Expired = "expired";

        /// <summary>
        /// The registered name of the SMS delivery status element that denotes that the message has been rejected by the content filter at the message handler.
        /// </summary>
        public const string Rejected = "rejected";

        /// <summary>
        /// The registered name of the SMS delivery status element that denotes that the message has failed to be delivered.
        /// </summary>
        public const string Undelivered = "undelivered";

        /// <summary>
        /// The registered name of the SMS delivery status element that denotes that the message is outside delivery period and or state unknown.
        /// </summary>
        public const string Unknown = "unknown";
    }
}
