/*
 * Tests the TLS record stream against in-memory inner streams. One test checks that a record
 * longer than one plaintext fragment leaves as two records. The others put a receive or a send
 * into a wait that never ends. They then check that replacing the decryptor or encryptor throws
 * InvalidOperationException and that the waiting operation is still incomplete.
 */
using System;
using System.IO;
using System.Threading;
using System.Threading.Tasks;
using SolteLio.Net.Security.Tls;
using SolteLio.Threading.Tasks;
using Xunit;

namespace SolteLio.Tests.Net.Security.Tls
{
    public class TlsRecordStreamTests
    {
        /// <summary>
        /// An inner stream that hands out its bytes and then keeps a read waiting; its writes are dropped, or kept waiting.
        /// </summary>
        private sealed class StallingStream : MemoryStream
        {
            private readonly bool _stallWrites;

            public StallingStream(bool stallWrites, params byte[] incoming) : base(incoming) => _stallWrites = stallWrites;

            /// <summary>
            /// Once every incoming byte has been read, the returned task comes from a
            /// TaskCompletionSource that nothing completes, so any later receive stays pending.
            /// </summary>
            public override Task<int> ReadAsync(byte[] buffer, int offset, int count, CancellationToken cancellationToken)
                => Position < Length ? base.ReadAsync(buffer, offset, count, cancellationToken) : new TaskCompletionSource<int>().Task;

            /// <summary>
            /// With stalling on, every write waits forever; otherwise the bytes are dropped and the
            /// write completes at once.
            /// </summary>
            public override Task WriteAsync(byte[] buffer, int offset, int count, CancellationToken cancellationToken)
                => _stallWrites ? new TaskCompletionSource<bool>().Task : Task.CompletedTask;
        }

        /// <summary>
        /// Builds a TLS 1.2 application-data record whose payload is length bytes long.
        /// </summary>
        private static TlsRecord Data(int length) => new TlsRecord(TlsRecordType.ApplicationData, TlsProtocolVersion.V12, new Bytes(new byte[length]));

        [Fact]
        public async Task ARecordOfOneFragmentAndFiveBytesGoesOutInTwoRecords()
        {
            var inner = new MemoryStream();
            using var stream = new TlsRecordStream(inner, true);

            await stream.SendAsync(Data(TlsRecord.MaxPlaintextFragmentLength + 5), AsyncOptions.None);

            // The payload is one full fragment plus 5 bytes, so it goes out as a full record and a
            // 5-byte record, each with its own header: two headers plus the whole payload.
            Assert.Equal(2 * TlsRecord.HeaderLength + TlsRecord.MaxPlaintextFragmentLength + 5, inner.Length);
        }

        [Fact]
        public async Task TheDecryptorIsNotReplacedWhileAReceiveWaits()
        {
            using var stream = new TlsRecordStream(new StallingStream(false), false);
            // Writes are dropped and complete, so this send finishes; the receive after it finds
            // no bytes and waits.
            await stream.SendAsync(Data(1), AsyncOptions.None);
            var receive = stream.ReceiveAsync(AsyncOptions.None);

            Assert.Throws<InvalidOperationException>(() => stream.Decryptor = TlsDecryptor.Null);
            Assert.False(receive.IsCompleted);
        }

        [Fact]
        public async Task TheEncryptorIsNotReplacedWhileASendWaits()
        {
            // One application-data record of one byte comes in.
            using var stream = new TlsRecordStream(new StallingStream(true, 23, 3, 3, 0, 1, 0), false);
            // Reads the one incoming record; the stream then has nothing more to hand out.
            await stream.ReceiveAsync(AsyncOptions.None);
            // Writes stall, so this send stays pending while the encryptor setter is tried.
            var send = stream.SendAsync(Data(1), AsyncOptions.None);

            Assert.Throws<InvalidOperationException>(() => stream.Encryptor = TlsEncryptor.Null);
            Assert.False(send.IsCompleted);
        }
    }
}
