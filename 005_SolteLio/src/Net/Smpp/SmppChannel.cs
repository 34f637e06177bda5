/*
 * Frames SMPP packets over a stream that subclasses supply. OpenAsync must finish once before any
 * receive or send, and both check the open flag. Received bytes build up in a memory stream across
 * calls. The reader peeks the next command_length to decide whether a whole packet is buffered
 * before parsing it. Failures in either direction are traced and rethrown.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using SolteLio.Diagnostics;
using SolteLio.IO;
using SolteLio.Linq;
using SolteLio.Threading;
using SolteLio.Threading.Tasks;

namespace SolteLio.Net.Smpp
{
    public abstract class SmppChannel : FaultableDisposableObject
    {
        private const Int32 ReadBufferSize = 32 * 1024; // 32-KiB
        /// <summary>
        /// Also the smallest valid command_length, since a packet always carries its 16-byte
        /// header.
        /// </summary>
        private const Int32 HeaderLength = 16; // command_length, command_id, command_status, sequence_number

        /// <summary>
        /// Scratch space for each stream read. Its bytes are appended to _readBufferStream, which
        /// keeps unparsed data between calls so a packet split across reads is not lost.
        /// </summary>
        private readonly Byte[] _readBuffer = new Byte[ReadBufferSize];
        private readonly BytesMemoryStream _readBufferStream = new BytesMemoryStream();
        private readonly BytesBinaryReader _readBufferReader;

        protected abstract Stream Stream { get; }

        private readonly InterlockedFlag _open = new InterlockedFlag();
        protected abstract Task OpenAsyncCore(AsyncOptions asyncOptions);
        protected SmppChannel()
        {
            // The reader is told to leave the stream open; OnDisposing disposes both objects
            // itself.
            _readBufferReader = new BytesBinaryReader(_readBufferStream, Encoding.UTF8, true);
        }

        protected override void OnDisposing()
        {
            using (_readBufferReader)
            using (_readBufferStream)
            { }
            base.OnDisposing();
        }
        public async Task OpenAsync(AsyncOptions asyncOptions)
        {
            // The flag is set only after OpenAsyncCore completes, so a failed open leaves the
            // channel unopened and OpenAsync can be called again.
            ThrowIfOpen();
            await OpenAsyncCore(asyncOptions);
            _open.Set();
        }
        public Task<IEnumerable<SmppPacket>> ReceiveAsync([GreaterThan(0)] Int32 count, AsyncOptions asyncOptions)
        {
            return ReceiveAsyncCore(count, asyncOptions);
        }
        public async Task<SmppPacket> ReceiveAsync(AsyncOptions asyncOptions)
        {
            // First cannot fail here because ReceiveAsyncCore returns only once it holds at least
            // one packet.
            return (await ReceiveAsyncCore(1, asyncOptions)).First();
        }

        private async Task<IEnumerable<SmppPacket>> ReceiveAsyncCore(Int32 count, AsyncOptions asyncOptions)
        {
            asyncOptions.ThrowIfCancellationRequested();
            ThrowIfNotOpen();
            ThrowIfDisposed();

            try
            {
                var packets = new List<SmppPacket>();
                while (true)
                {
                    asyncOptions.ThrowIfCancellationRequested();
                    ThrowIfDisposed();

                    // With fewer than four bytes buffered the peek fails, and the loop goes on to
                    // read more data.
                    if (_readBufferReader.TryPeekBig(out Int32 commandLength))
                    {
                        ThrowIfInvalidCommandLength(commandLength);
                        // For example, with commandLength 20 and 36 bytes remaining, one packet is
                        // parsed. If the next 16 bytes declare length 21, the loop stops and more
                        // data is read.
                        while (commandLength <= _readBufferStream.Remaining())
                        {
                            var packet = SmppPacket.Read(_readBufferReader);
                            packets.Add(packet);
                            if (packets.Count >= count) { return packets; }

                            if (!_readBufferReader.TryPeekBig(out commandLength)) { break; }
                            ThrowIfInvalidCommandLength(commandLength);
                        }
                    }

                    // Any packets found are returned at once, even when there are fewer than
                    // count, so count is only an upper limit.
                    if (!packets.IsEmpty()) { return packets; }

                    // After more than 32 KiB has been consumed, the unread bytes are moved to
                    // offset 0 so the buffer does not keep growing.
                    if (_readBufferStream.Position > 32 * 1024) { _readBufferStream.MoveRemainingBuffer(0); }

                    var bytesRead = await Stream.ReadAsync(_readBuffer, 0, ReadBufferSize, asyncOptions.CancellationToken);
                    // A zero-byte read means the peer closed the stream, and any partial packet
                    // still buffered is given up.
                    if (bytesRead == 0) { throw new EndOfStreamException("SmppChannel stream was closed by the remote peer."); }
                    _readBufferStream.Append(_readBuffer, 0, bytesRead);
                }
            }
            catch (Exception exception)
            {
                Tracer.For(this).With(exception).Error("Failed to receive smpp packet(s).");
                throw;
            }
        }

        public Task SendAsync([NotNull] IEnumerable<SmppPacket> packets, AsyncOptions asyncOptions)
        {
            return SendAsyncCore(packets, asyncOptions);
        }
        public Task SendAsync([NotNull] SmppPacket packet, AsyncOptions asyncOptions)
        {
            return SendAsyncCore(new [] { packet }, asyncOptions);
        }

        private async Task SendAsyncCore(IEnumerable<SmppPacket> packets, AsyncOptions asyncOptions)
        {
            asyncOptions.ThrowIfCancellationRequested();
            ThrowIfNotOpen();
            ThrowIfDisposed();

            try
            {
                foreach (var packet in packets)
                {
                    // Each packet is written separately, and one flush follows all of them.
                    await Stream.WriteAsync(packet.ToArray(), asyncOptions.CancellationToken);
                }
                await Stream.FlushAsync(asyncOptions.CancellationToken);
            }
            catch (Exception exception)
            {
                Tracer.For(this).With(exception).Error("Failed to send smpp packet(s).");
                throw;
            }
        }

        private static void ThrowIfInvalidCommandLength(Int32 commandLength)
        {
            // Without this check, a length of zero or a negative length would pass the
            // buffered-length test at once.
            if (commandLength < HeaderLength) { throw new InvalidDataException($"Invalid smpp command length: {commandLength}."); }
        }

        protected void ThrowIfNotOpen()
        {
            if (!_open.IsSet) { throw new InvalidOperationException("SmppChannel has not yet been opened."); }
        }
        protected void ThrowIfOpen()
        {
            if (_open.IsSet) { throw new InvalidOperationException("SmppChannel has already been opened."); }
        }
    }
}
