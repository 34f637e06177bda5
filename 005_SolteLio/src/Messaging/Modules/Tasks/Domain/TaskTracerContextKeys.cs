namespace SolteLio.Messaging.Modules.Tasks.Domain
{
    /// <summary>
    /// Contains fields that represent the keys of a task trace context used for logging per-request telemetry.
    /// </summary>
    public static class TaskTracerContextKeys
    {
        /// <summary>
        /// The registered key of the task identifier within the task tracer context.
        /// </summary>
        public const string TaskId = "TaskId";
    }
}
