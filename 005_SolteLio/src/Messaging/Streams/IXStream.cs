using System;
using System.Collections.Generic;
using System.Globalization;
using System.Threading.Tasks;
using SolteLio.Messaging.Stanzas;
using SolteLio.Threading.Tasks;
using PostSharp.Patterns.Contracts;

namespace SolteLio.Messaging.Streams
{
    /// <summary>
    /// Implemented by an object that sends and receives one or more <see cref="XElement"/> instances arranged in a logical container called a stream.
    /// </summary>
    public interface IXStream : IDisposable, IFaultable, IXProperties
    {
        /// <summary>
        /// Gets the entity that generated, or the last to have routed the <see cref="IXStream"/> to the entity.
        /// </summary>
        XId From { get; }

        /// <summary>
        /// Gets the unique identifier for the <see cref="IXStream"/>.
        /// </summary>
        string Id { get; }

        /// <summary>
        /// <para>Gets the <see cref="CultureInfo"/> of any human-readable XML <see cref="XStanza.Content"/> within the stream.</para>
        /// <para>If the value of the property is not set, don't assume it has a <see cref="CultureInfo"/>.</para>
        /// </summary>
        CultureInfo LanguageCulture { get; }

        /// <summary>
        /// Gets the open progress of the <see cref="IXStream"/>.
        /// </summary>
        XStreamState State { get; }

        /// <summary>
        /// The entity that is to receive the <see cref="IXStream"/>, or the last entity to have routed the <see cref="IXStream"/>.
        /// </summary>
        XId To { get; }

        /// <summary>
        /// Gets the Extensible Messaging and Presence Protocol (XMPP) Core version of the <see cref="IXStream"/>.
        /// </summary>
        XStreamVersion Version { get; }

        /// <summary>
        /// Asynchronously closes and terminates the <see cref="IXStream"/>.
        /// </summary>
        /// <param name="streamError">A stream error to indicate a reason for closing.</param>
        /// <param name="asyncOptions">Options for the asynchronous operation.</param>
        Task CloseAsync(XStreamError streamError, AsyncOptions asyncOptions);

        /// <summary>
        /// Asynchronously opens the <see cref="IXStream"/>.
        /// </summary>
        /// <param name="asyncOptions">Options for the asynchronous operation.</param>
        Task OpenAsync(AsyncOptions<XStreamOpenProgressInfo> asyncOptions);

        /// <summary>
        /// Asynchronously reads the <see cref="XElement"/> from the source.
        /// </summary>
        /// <param name="asyncOptions">Options for the asynchronous operation.</param>
        Task<IEnumerable<XStanza>> ReadAsync([GreaterThan(0)]int count, AsyncOptions asyncOptions);

        /// <summary>
        /// Asynchronously waits until the remote entity has closed the connection.
        /// </summary>
        Task WaitUntilRemoteClosedAsync(AsyncOptions asyncOptions);

        /// <summary>
        /// Asynchronously writes one or more <see cref="XStanza"/> instances to the <see cref="IXStream"/>.
        /// </summary>
        /// <param name="stanzas">A sequence of <see cref="XStanza"/> items to write.</param>
        /// <param name="asyncOptions">Options for the asynchronous operation.</param>
        Task WriteAsync([NotNull]IEnumerable<XStanza> stanzas, AsyncOptions asyncOptions);
    }
}
