using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Xml.Linq;
using SolteLio.Diagnostics;
using SolteLio.Linq;
using SolteLio.Messaging.Diagnostics;
using SolteLio.Messaging.Stanzas;
using SolteLio.Threading.Tasks;
using PostSharp.Patterns.Contracts;

namespace SolteLio.Messaging.Streams
{
    /// <summary>
    /// This is the base for protocol streams. Stanza reads and writes are layered over element
    /// reads and writes, and the Core methods supply the transport.
    /// </summary>
    public abstract class XProtocolStream : XStream
    {
        private readonly XProtocolStreamSettings _settings;
        private readonly IXPerformanceCounter _stanzasReadCounter;
        private readonly IXPerformanceCounter _stanzasReadPerSecondCounter;
        private readonly IXPerformanceCounter _stanzasWrittenCounter;
        private readonly IXPerformanceCounter _stanzasWrittenCounterPerSecond;

        private static IEnumerable<XElement> ReadElementIterator(IEnumerable<XElement> elements)
        {
            foreach (var element in elements)
            {
                // The error check runs lazily as each element is enumerated, not when the read
                // completes. Elements before a stream error are yielded first, then the exception
                // is thrown to whoever is enumerating.
                if (element.Name == XStreamError.XName)
                {
                    throw new XStreamErrorException((XStreamError)element, true);
                }

                yield return element;
            }
        }

        protected override async Task<IEnumerable<XStanza>> ReadAsyncCore(
            [GreaterThan(0)] int count,
            AsyncOptions asyncOptions)
        {
            // ReadElementsAsync performs the disposal, fault and readable-state checks for this
            // stanza read path.
            var elements = await ReadElementsAsync(count, asyncOptions).ConfigureAwait(
                continueOnCapturedContext: false);

            if (elements.IsEmpty())
            {
                return Enumerable.Empty<XStanza>();
            }

            // ToArray forces enumeration now, so a stream error or a non-stanza element throws
            // inside this call. No partial result is returned in that case.
            var stanzas = elements.Select(
                x => (XStanza) XValidate.Stream.IsStanza(x)).ToArray();

            // The counters are bumped only after every element has been validated. A read that
            // throws leaves them unchanged, and the early return above means an empty read never
            // touches them.
            _stanzasReadCounter.IncrementBy(stanzas.Length);
            _stanzasReadPerSecondCounter.IncrementBy(stanzas.Length);

            return stanzas;
        }
        
        /// <summary>
        ///     Initializes a new instance of the <see cref="XProtocolStream" /> class.
        /// </summary>
        protected XProtocolStream([NotNull] XProtocolStreamSettings settings)
        {
            // The settings are kept in the form AsSealed returns rather than as passed.
            _settings = settings.AsSealed();

            // All four counters are fetched from the provider under one category name and differ
            // only by counter name. Each total counter is paired with a per-second counter and
            // incremented by the same amount.
            _stanzasReadCounter = _settings.PerformanceCounterProvider.GetOrCreate("SolteLio Messaging Streams",
                "# of Stanzas Read");
            _stanzasReadPerSecondCounter = _settings.PerformanceCounterProvider.GetOrCreate(
                "SolteLio Messaging Streams", "# of Stanzas Read / sec");
            _stanzasWrittenCounter = _settings.PerformanceCounterProvider.GetOrCreate("SolteLio Messaging Streams",
                "# of Stanzas Written");
            _stanzasWrittenCounterPerSecond = _settings.PerformanceCounterProvider.GetOrCreate(
                "SolteLio Messaging Streams", "# of Stanzas Written / sec");
        }

        /// <summary>
        ///     Gets a list of supported compression methods.
        /// </summary>
        public virtual IEnumerable<string> SupportedCompressionMethods => Enumerable.Empty<string>();

        /// <summary>
        ///     Gets if keepalives are supported.
        /// </summary>
        public virtual bool SupportsKeepalives => false;

        /// <summary>
        ///     Gets if SCAR is supported.
        /// </summary>
        public virtual bool SupportsScar => false;

        /// <summary>
        ///     Gets if STARTTLS is supported.
        /// </summary>
        public virtual bool SupportsStarttls => false;

        /// <summary>
        ///     Gets the version.
        /// </summary>
        public override XStreamVersion Version => XStreamVersion.One;

        /// <summary>
        ///     Asynchronously initiates compression.
        /// </summary>
        /// <param name="method">The compression method.</param>
        /// <param name="asyncOptions">The async options.</param>
        /// <returns>The task of the asynchronous operation.</returns>
        /// <exception cref="ArgumentNullException"><paramref name="method" /> is <see langword="null" />.</exception>
        /// <exception cref="ArgumentNullException"><paramref name="asyncOptions" /> is <see langword="null" />.</exception>
        /// <exception cref="ArgumentException"><paramref name="method" /> is empty or whitespace.</exception>
        internal Task CompressAsync([NotEmpty] string method, AsyncOptions asyncOptions)
        {
            // With the default empty SupportedCompressionMethods, every call throws here, before
            // CompressAsyncCore is reached. A subclass must override both the list and the core
            // method to support compression. The comparison is an exact, case-sensitive string
            // match.
            if (!SupportedCompressionMethods.Contains(method))
            {
                throw new ArgumentException(Culture.Current($"{method} is not a supported compression method."), nameof(method));
            }

            return CompressAsyncCore(method, asyncOptions);
        }

        /// <summary>
        ///     Asynchronously initiates compression.
        /// </summary>
        /// <param name="method">The compression method.</param>
        /// <param name="asyncOptions">The async options.</param>
        /// <returns>The task of the asynchronous operation.</returns>
        protected virtual Task CompressAsyncCore(string method, AsyncOptions asyncOptions)
        {
            // This is the default for streams without compression. It is reached only when a
            // subclass lists methods but does not override this.
            throw new NotSupportedException();
        }

        /// <summary>
        ///     Asynchronously sends keepalives.
        /// </summary>
        /// <param name="interval">The interval.</param>
        /// <param name="asyncOptions">The async options.</param>
        /// <returns>The task of the asynchronous operation.</returns>
        /// <exception cref="ArgumentOutOfRangeException">
        ///     <paramref name="interval" /> is negative.
        /// </exception>
        /// <exception cref="ArgumentNullException"><paramref name="asyncOptions" /> is <see langword="null" />.</exception>
        internal Task KeepaliveAsync([GreaterThanOrEqualToTimeSpanZero] TimeSpan interval, AsyncOptions asyncOptions)
        {
            // Only the interval is validated here, and zero is allowed. No disposal, fault or
            // state check is made before delegating.
            return KeepaliveAsyncCore(interval, asyncOptions);
        }

        /// <summary>
        ///     Asynchronously sends keepalives.
        /// </summary>
        /// <param name="interval">The interval.</param>
        /// <param name="asyncOptions">The async options.</param>
        /// <returns>The task of the asynchronous operation.</returns>
        protected virtual Task KeepaliveAsyncCore(TimeSpan interval, AsyncOptions asyncOptions)
        {
            // This default pairs with SupportsKeepalives returning false.
            throw new NotSupportedException();
        }

        /// <summary>
        ///     Asynchronously reads an element.
        /// </summary>
        /// <param name="asyncOptions">The async options.</param>
        /// <returns>The task of the asynchronous operation.</returns>
        /// <exception cref="ArgumentNullException"><paramref name="asyncOptions" /> is <see langword="null" />.</exception>
        public Task<XElement> ReadElementAsync(AsyncOptions asyncOptions)
        {
            // FirstOrDefault enumerates the wrapped sequence, so a stream error read as the first
            // element throws here. An empty read yields null.
            return ReadElementsAsync(1, asyncOptions).ToResult(x => x.FirstOrDefault());
        }

        /// <summary>
        ///     Asynchronously reads one or more elements.
        /// </summary>
        /// <param name="count">The number of elements to read.</param>
        /// <param name="asyncOptions">The async options.</param>
        /// <returns>The task of the asynchronous operation.</returns>
        /// <exception cref="ArgumentOutOfRangeException"><paramref name="count" /> is less than <c>1</c>.</exception>
        /// <exception cref="ArgumentNullException"><paramref name="asyncOptions" /> is <see langword="null" />.</exception>
        public async Task<IEnumerable<XElement>> ReadElementsAsync([GreaterThan(0)] int count, AsyncOptions asyncOptions)
        {
            // The order is disposal, then fault, then state. A disposed stream therefore reports
            // ObjectDisposedException even if it is also faulted.
            ThrowIfDisposed();
            ThrowIfFaulted();
            ThrowIfNotElementReadable();

            var elements = await ReadElementsAsyncCore(count, asyncOptions).ConfigureAwait(continueOnCapturedContext: false);

            // An empty read returns a plain empty sequence rather than the iterator. A non-empty
            // one is wrapped, so a stream error inside it surfaces only when the caller enumerates
            // the result.
            return elements.IsEmpty() ? Enumerable.Empty<XElement>() : ReadElementIterator(elements);
        }

        /// <summary>
        ///     Asynchronously reads the stream open element.
        /// </summary>
        /// <param name="asyncOptions">The async options.</param>
        /// <returns>The task of the asynchronous operation.</returns>
        /// <exception cref="ArgumentNullException"><paramref name="asyncOptions" /> is <see langword="null" />.</exception>
        /// <exception cref="ObjectDisposedException">The object has been disposed.</exception>
        /// <exception cref="InvalidOperationException">The stream is faulted.</exception>
        /// <exception cref="XStreamErrorException">The stream state is <see cref="XStreamState.Reading" />.</exception>
        /// <exception cref="InvalidOperationException">The stream is not in a readable state.</exception>
        public Task<XStreamHeader> ReadStreamOpenAsync(AsyncOptions asyncOptions)
        {
            ThrowIfDisposed();
            ThrowIfFaulted();
            // Reading the stream header is allowed only during opening. Element reads use the
            // separate readable-state check.
            ThrowIfNotOpening();

            return ReadStreamOpenAsyncCore(asyncOptions);
        }

        /// <summary>
        ///     Asynchronously restarts the stream.
        /// </summary>
        /// <param name="asyncOptions">The async options.</param>
        /// <returns>The task of the asynchronous operation.</returns>
        /// <exception cref="ArgumentException"><paramref name="asyncOptions" /> is <see langword="null" />.</exception>
        /// <exception cref="ObjectDisposedException">The object has been disposed.</exception>
        /// <exception cref="InvalidOperationException">The stream is faulted.</exception>
        /// <exception cref="XStreamErrorException">The stream state is <see cref="XStreamState.Reading" />.</exception>
        /// <exception cref="InvalidOperationException">The stream is not in a readable state.</exception>
        internal Task RestartAsync(AsyncOptions asyncOptions)
        {
            ThrowIfDisposed();
            ThrowIfFaulted();
            // A restart is permitted only in the opening state, the same as reading the stream
            // open.
            ThrowIfNotOpening();

            return RestartAsyncCore(asyncOptions);
        }

        /// <summary>
        ///     Asynchronously initiates TLS.
        /// </summary>
        /// <param name="asyncOptions">The async options.</param>
        /// <returns>The task of the asynchronous operation.</returns>
        /// <exception cref="ArgumentNullException"><paramref name="asyncOptions" /> is <see langword="null" />.</exception>
        internal Task StarttlsAsync(AsyncOptions asyncOptions)
        {
            // STARTTLS, like restart and reading the stream open, is only allowed while the stream
            // is opening.
            ThrowIfDisposed();
            ThrowIfFaulted();
            ThrowIfNotOpening();

            return StarttlsAsyncCore(asyncOptions);
        }

        /// <summary>
        ///     Asynchronously initiates TLS.
        /// </summary>
        /// <param name="asyncOptions">The async options.</param>
        /// <returns>The task of the asynchronous operation.</returns>
        protected virtual Task StarttlsAsyncCore(AsyncOptions asyncOptions)
        {
            // This default pairs with SupportsStarttls returning false.
            throw new NotSupportedException();
        }

        /// <summary>
        ///     Throws an exception if the stream is not element readable.
        /// </summary>
        /// <exception cref="InvalidOperationException">The stream is not element readable.</exception>
        protected void ThrowIfNotElementReadable()
        {
            // Closing is accepted for reading but rejected for writing in
            // ThrowIfNotElementWritable. After closing starts, incoming elements can still be read
            // but no new ones written.
            lock (SyncRoot.CheckLock())
            {
                switch (State)
                {
                    case XStreamState.Opening:
                    case XStreamState.Open:
                    case XStreamState.Closing:
                        break;
                    default:
                        throw new InvalidOperationException("XProtocolStream is not in a readable state.");
                }
            }
        }

        /// <summary>
        ///     Throws an exception if the stream is not element writable.
        /// </summary>
        /// <exception cref="InvalidOperationException">The stream is not element writable.</exception>
        protected void ThrowIfNotElementWritable()
        {
            lock (SyncRoot.CheckLock())
            {
                switch (State)
                {
                    // Closing is deliberately absent here. Any state other than these three
                    // throws.
                    case XStreamState.Opening:
                    case XStreamState.Open:
                        break;
                    default:
                        throw new InvalidOperationException("XProtocolStream is not in a writable state.");
                }
            }
        }

        protected override async Task WriteAsyncCore(
            [NotNull] IEnumerable<XStanza> stanzas,
            AsyncOptions asyncOptions)
        {
            // The stanzas are copied into an array so they are enumerated only once. The same
            // count then feeds both counters.
            var elements = stanzas.Select(x => (XElement) x).ToArray();

            await WriteElementsAsync(elements, asyncOptions).ConfigureAwait(continueOnCapturedContext: false);

            // These run only after the write task completes without throwing, so a failed write is
            // never counted.
            _stanzasWrittenCounter.IncrementBy(elements.Length);
            _stanzasWrittenCounterPerSecond.IncrementBy(elements.Length);
        }

        public Task WriteElementAsync([NotNull] XElement element, AsyncOptions asyncOptions)
        {
            // A single element is wrapped in a one-item array so it shares the bulk write path and
            // its checks.
            return WriteElementsAsync(new[] { element }, asyncOptions);
        }

        /// <summary>
        ///     Asynchronously writes one or more elements.
        /// </summary>
        /// <param name="elements">The elements.</param>
        /// <param name="asyncOptions">The async options.</param>
        /// <returns>The task of the asynchronous operation.</returns>
        /// <exception cref="ArgumentNullException"><paramref name="elements" /> is <see langword="null" />.</exception>
        /// <exception cref="ArgumentNullException"><paramref name="asyncOptions" /> is <see langword="null" />.</exception>
        /// <exception cref="ObjectDisposedException">The object has been disposed.</exception>
        /// <exception cref="InvalidOperationException">The stream is faulted.</exception>
        /// <exception cref="XStreamErrorException">The stream state is <see cref="XStreamState.Writing" />.</exception>
        /// <exception cref="InvalidOperationException">The stream is not in a writable state.</exception>
        public Task WriteElementsAsync([NotNull] IEnumerable<XElement> elements, AsyncOptions asyncOptions)
        {
            ThrowIfDisposed();
            ThrowIfFaulted();
            // WriteElementsAsync performs all state checks for WriteAsyncCore, WriteElementAsync
            // and WriteStreamErrorAsync, which do not repeat them.
            ThrowIfNotElementWritable();

            return WriteElementsAsyncCore(elements, asyncOptions);
        }

        /// <summary>
        ///     Asynchronously closes the stream.
        /// </summary>
        /// <param name="asyncOptions">The async options.</param>
        /// <returns>The task of the asynchronous operation.</returns>
        /// <exception cref="ArgumentNullException"><paramref name="asyncOptions" /> is <see langword="null" />.</exception>
        /// <exception cref="ObjectDisposedException">The object has been disposed.</exception>
        /// <exception cref="InvalidOperationException">The stream is faulted.</exception>
        /// <exception cref="InvalidOperationException">
        ///     The stream state is not <see cref="XStreamState.Closing" />.
        /// </exception>
        internal Task WriteStreamCloseAsync(AsyncOptions asyncOptions)
        {
            ThrowIfDisposed();
            ThrowIfFaulted();
            // Closing is only legal once the state is already Closing. This method writes the
            // close; it does not move the state there.
            ThrowIfNotClosing();

            return WriteStreamCloseAsyncCore(asyncOptions);
        }

        /// <summary>
        ///     Asynchronously writes a stream error.
        /// </summary>
        /// <param name="streamError">The stream error.</param>
        /// <param name="asyncOptions">The async options.</param>
        /// <returns>The task of the asynchronous operation.</returns>
        /// <exception cref="ArgumentNullException"><paramref name="streamError" /> is <see langword="null" />.</exception>
        /// <exception cref="ArgumentNullException"><paramref name="asyncOptions" /> is <see langword="null" />.</exception>
        /// <exception cref="ObjectDisposedException">The object has been disposed.</exception>
        /// <exception cref="InvalidOperationException">The stream is faulted.</exception>
        protected Task WriteStreamErrorAsync([NotNull] XStreamError streamError, AsyncOptions asyncOptions)
        {
            ThrowIfDisposed();
            ThrowIfFaulted();

            // This goes through WriteElementAsync, so besides the checks above it also requires an
            // element-writable state. A stream error cannot be written once the stream is Closing.
            return WriteElementAsync((XElement) streamError, asyncOptions);
        }

        /// <summary>
        ///     Asynchronously writes the stream header.
        /// </summary>
        /// <param name="streamHeader">The stream header.</param>
        /// <param name="asyncOptions">The async options.</param>
        /// <returns>The task of the asynchronous operation.</returns>
        /// <exception cref="ArgumentNullException"><paramref name="streamHeader" /> is <see langword="null" />.</exception>
        /// <exception cref="ArgumentNullException"><paramref name="asyncOptions" /> is <see langword="null" />.</exception>
        /// <exception cref="ObjectDisposedException">The object has been disposed.</exception>
        /// <exception cref="InvalidOperationException">The stream is faulted.</exception>
        internal Task WriteStreamOpenAsync([NotNull] XStreamHeader streamHeader, AsyncOptions asyncOptions)
        {
            ThrowIfDisposed();
            ThrowIfFaulted();

            // Unlike the other operations, this checks no stream state, only disposal and fault.
            return WriteStreamOpenAsyncCore(streamHeader, asyncOptions);
        }

        /// <summary>
        ///     Asynchronously reads one or more elements.
        /// </summary>
        /// <param name="count">The number of elements to read.</param>
        /// <param name="asyncOptions">The async options.</param>
        /// <returns>The task of the asynchronous operation.</returns>
        protected abstract Task<IEnumerable<XElement>> ReadElementsAsyncCore(int count, AsyncOptions asyncOptions);

        /// <summary>
        ///     Asynchronously reads the stream open element.
        /// </summary>
        /// <param name="asyncOptions">The async options.</param>
        /// <returns>The task of the asynchronous operation.</returns>
        protected abstract Task<XStreamHeader> ReadStreamOpenAsyncCore(AsyncOptions asyncOptions);

        /// <summary>
        ///     Asynchronously restarts the stream.
        /// </summary>
        /// <param name="asyncOptions">The async options.</param>
        /// <returns>The task of the asynchronous operation.</returns>
        protected abstract Task RestartAsyncCore(AsyncOptions asyncOptions);

        /// <summary>
        ///     Asynchronously writes one or more elements.
        /// </summary>
        /// <param name="elements">The elements.</param>
        /// <param name="asyncOptions">The async options.</param>
        /// <returns>The task of the asynchronous operation.</returns>
        protected abstract Task WriteElementsAsyncCore(
            IEnumerable<XElement> elements,
            AsyncOptions asyncOptions);

        /// <summary>
        ///     Asynchronously closes the stream.
        /// </summary>
        /// <param name="asyncOptions">The async options.</param>
        /// <returns>The task of the asynchronous operation.</returns>
        protected abstract Task WriteStreamCloseAsyncCore(AsyncOptions asyncOptions);

        /// <summary>
        ///     Asynchronously writes the stream header.
        /// </summary>
        /// <param name="streamHeader">The stream header.</param>
        /// <param name="asyncOptions">The async options.</param>
        /// <returns>The task of the asynchronous operation.</returns>
        protected abstract Task WriteStreamOpenAsyncCore(XStreamHeader streamHeader, AsyncOptions asyncOptions);
    }
}
