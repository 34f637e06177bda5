namespace SolteLio.Messaging.Modules.Hosting
{
    /// <summary>
    /// Names shared by the hosting module's service and protocol classes.
    /// </summary>
    public static class Constants
    {
        /// <summary>
        /// The trace category the hosting calls are written under.
        /// </summary>
        public const string Tracing = "Hosting";
    }
}
