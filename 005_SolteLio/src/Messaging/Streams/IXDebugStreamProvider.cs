namespace SolteLio.Messaging.Streams
{
    /// <summary>
    /// Implemented by an object that provides reading and writing debug streams.
    /// </summary>
    public interface IXDebugStreamProvider
    {
        /// <summary>
        /// Creates the input and output debug stream to which read and write stanzas to.
        /// </summary>
        /// <returns>A <see cref="IXReader"/> and <see cref="IXWriter"/> that represents the reading and writing debug streams.</returns>
        DebugStreams CreateDebugStreams();
    }
}
