namespace SolteLio.SafeZone.Messages.Application
{
    /// <summary>
    /// The state of the message event.
    /// </summary>
    public enum SafeZoneMessageEventState
    {
        /// <summary>
        /// The state is received.
        /// </summary>
        Received,

        /// <summary>
        /// The state is queued.
        /// </summary>
        Queued,

        /// <summary>
        /// The state is sending.
        /// </summary>
        Sending,

        /// <summary>
        /// The state is sent.
        /// </summary>
        Sent,

        /// <summary>
        /// The state is failed.
        /// </summary>
        Failed,
    }
}
