using System;
using System.Xml.Linq;

namespace SolteLio.Messaging.Streams
{
    /// <summary>
    /// Implemented by an object that reads XML elements from a source.
    /// </summary>
    public interface IXReader : IDisposable
    {
        /// <summary>
        /// Gets a value indicating whether this is recognizable element that can be read.
        /// </summary>
        bool CanReadElement { get; }

        /// <summary>
        /// Gets a value indicating whether can read the stream header that denotes that a new stream is to be started.
        /// </summary>
        bool CanReadStartStream { get; }

        /// <summary>
        /// Reads the xml element from the underlying source.
        /// </summary>
        XElement ReadElement();

        /// <summary>
        /// Reads the stream header from the source denoting that the parsing of a new stream has started.
        /// </summary>
        /// <returns>A <see cref="XStreamHeader"/> value denoting a new stream has started.</returns>
        XStreamHeader ReadStartStream();
    }
}
