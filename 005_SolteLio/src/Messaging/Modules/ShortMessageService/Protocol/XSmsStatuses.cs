namespace SolteLio.Messaging.Modules.ShortMessageService.Protocol
{
    /// <summary>
    /// Contains identifiers for objects with a named value of type <see cref="string"/> that represent a status for instances of a <see cref="XSms"/>.
    /// </summary>
    public static class XSmsStatuses
    {
        /// <summary>
        /// The registered name of the status element that signifies the completion of an <see cref="XSmsSend"/>.
        /// </summary>
        public const string Completed = "completed";

        /// <summary>
        /// The registered name of the status element that signifies the failure of an <see cref="XSmsSend"/>.
        /// </summary>
        public const string Failed = "failed";

        /// <summary>
        /// The registered name of the status element that signifies the state of an <see cref="XSmsSend"/> is awaiting processing.
        /// </summary>
        public const string Pending = "pending";

        /// <summary>
        /// The registered name of the status element that signifies the queing of an <see cref="XSmsSend"/>.
        /// </summary>
        public const string Queued = "queued";

        /// <summary>
        /// The registered name of the status element that signifies the state of <see cref="XSmsSend"/> has begun processing.
        /// </summary>
        public const string Sending = "sending";
    }
}
