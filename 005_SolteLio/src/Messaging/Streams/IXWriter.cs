using System;
using System.Xml.Linq;
using PostSharp.Patterns.Contracts;

namespace SolteLio.Messaging.Streams
{
    /// <summary>
    /// Implemented by an object that writes XML elements to a destination.
    /// </summary>
    public interface IXWriter : IDisposable
    {
        /// <summary>
        /// Gets a value indicating whether this is recognizable element that can be written.
        /// </summary>
        bool CanWriteElement { get; }

        /// <summary>
        /// Gets a value indicating whether can write the end of the stream that denotes that the current stream has ended.
        /// </summary>
        bool CanWriteEndStream { get; }

        /// <summary>
        /// Gets a value indicating whether can write the stream header that denotes that a new stream is to be started.
        /// </summary>
        bool CanWriteStartStream { get; }

        /// <summary>
        /// Writes the element to the source.
        /// </summary>
        /// <param name="element">An element to write.</param>
        void WriteElement([NotNull]XElement element);

        /// <summary>
        /// Writes the end stream to the source denoting that the parsing of current stream has ended.
        /// </summary>
        void WriteEndStream();

        /// <summary>
        /// Writes the stream header to the source denoting that the parsing of new stream has started.
        /// </summary>
        /// <param name="streamHeader">A <see cref="XStreamHeader"/> value denoting a new stream has started.</param>
        void WriteStartStream([NotNull]XStreamHeader streamHeader);
    }
}
