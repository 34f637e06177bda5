namespace SolteLio.Messaging.Streams
{
    /// <summary>
    /// Represents logical open progress which is ordinal.
    /// </summary>
    public enum XStreamOpenProgress
    {
        /// <summary>
        /// No operations have been performed to open the <see cref="XStream"/>.
        /// </summary>
        None,

        /// <summary>
        /// An opening stream has been successfully read.
        /// </summary>
        InitialStreamHeaderRead,

        /// <summary>
        /// An opening stream has been successfully written.
        /// </summary>
        InitialStreamHeaderWritten,

        /// <summary>
        /// A response stream has been successfully read.
        /// </summary>
        ResponseStreamHeaderRead,

        /// <summary>
        /// A response stream has been successfully written.
        /// </summary>
        ResponseStreamHeaderWritten,

        /// <summary>
        /// One or more feature negotiations have occurred.
        /// </summary>
        StreamFeatureNegotiationCompleted,

        /// <summary>
        /// The stream has been reopened after some feature elements have been processed.
        /// </summary>
        StreamRestarted
    }
}
