namespace SolteLio.Messaging.Modules.Tasks.Protocol
{
    /// <summary>
    /// Contains identifiers for objects with a named value of type <see cref="string"/> that represent a status for instances of a <see cref="XTask"/>.
    /// </summary>
    public static class XTaskStatuses
    {
        /// <summary>
        /// The registered name of the task status element that denotes that the task has been canceled.
        /// </summary>
        public const string Canceled = "canceled";

        /// <summary>
        /// The registered name of the task status element that denotes that the task has been created.
        /// </summary>
        public const string Created = "created";

        /// <summary>
        /// The registered name of the task status element that denotes that the task is in execution.
        /// </summary>
        public const string Executing = "executing";

        /// <summary>
        /// The registered name of the task status element that denotes that the task has been expired.
        /// </summary>
        public const string Expired = "expired";

        /// <summary>
        /// The registered name of the task status element that denotes that the task has been faulted / end in failure.
        /// </summary>
        public const string Faulted = "faulted";

        /// <summary>
        /// The registered name of the task status element that denotes that the task has been has passed authorization and is in queue.
        /// </summary>
        public const string Queued = "queued";

        /// <summary>
        /// The registered name of the task status element that denotes that the task has been has successfully ended in success.
        /// </summary>
        public const string Succeeded = "succeeded";
    }
}
