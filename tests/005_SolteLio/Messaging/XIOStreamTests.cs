/*
 * Tests the XIO stream layer in two ways. A buffered stream over SlowWriteStream must keep bytes
 * in write order when a synchronous Flush overlaps a stalled asynchronous one. The other tests
 * open an initiator and a receiver over a loopback TCP connection from OverLoopbackAsync.
 * OpenAsync runs both openings together, since each side's negotiation needs the other's replies.
 * One open runs without STARTTLS and round-trips a ping query; the other checks that offered TLS
 * is taken.
 */
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Threading;
using System.Threading.Tasks;
using System.Xml.Linq;
using SolteLio.Messaging;
using SolteLio.Messaging.Modules.ResourceBinding.Protocol;
using SolteLio.Messaging.Modules.Sasl.Protocol.Anonymous;
using SolteLio.Messaging.Stanzas;
using SolteLio.Messaging.Streams;
using SolteLio.Messaging.Streams.IO;
using SolteLio.Threading.Tasks;
using Xunit;

namespace SolteLio.Tests.Messaging
{
    public class XIOStreamTests
    {
        private static readonly XName Ping = XName.Get("ping", "urn:test");

        /// <summary>
        /// The receiving side without STARTTLS, so the streams negotiate SASL, zlib compression and
        /// binding in the clear over loopback.
        /// </summary>
        private class PlainReceiverStream : XIOReceiverStream
        {
            public PlainReceiverStream(Stream stream, XReceiverStreamSettings settings) : base(stream, settings)
            {
            }

            public override bool SupportsStarttls => false;
        }

        /// <summary>
        /// Binding completes at once. A full id comes back unchanged, and a bare account id gets
        /// the resource "phone", so the first TCP test can expect a full From.
        /// </summary>
        private class BindProvider : IBindProvider
        {
            public Task<XAccountResourceId> BindAsync(XAccountResourceId id, XServerId applicationId, string deviceId, IPAddress ipAddress, AsyncOptions asyncOptions)
                => Task.FromResult(id);

            public Task<XAccountResourceId> BindAsync(XAccountId id, XServerId applicationId, string deviceId, IPAddress ipAddress, AsyncOptions asyncOptions)
                => Task.FromResult(id.ToFull("phone"));
        }

        /// <summary>
        /// An inner stream whose asynchronous writes wait until released, as a slow connection does.
        /// </summary>
        private sealed class SlowWriteStream : MemoryStream
        {
            /// <summary>
            /// Both sources run their continuations asynchronously. Completing them from WriteAsync
            /// or from the test's Release call therefore does not run the waiting code inline on
            /// that thread.
            /// </summary>
            private readonly TaskCompletionSource<bool> _started = new TaskCompletionSource<bool>(TaskCreationOptions.RunContinuationsAsynchronously);
            private readonly TaskCompletionSource<bool> _release = new TaskCompletionSource<bool>(TaskCreationOptions.RunContinuationsAsynchronously);

            public Task WriteStarted => _started.Task;

            public void Release() => _release.TrySetResult(true);

            /// <summary>
            /// Only asynchronous writes are held back; the synchronous Write inherited from
            /// MemoryStream goes straight through. The bytes are copied before the wait, so the
            /// stream's contents end up in the order the writes complete.
            /// </summary>
            public override async Task WriteAsync(byte[] buffer, int offset, int count, CancellationToken cancellationToken)
            {
                var bytes = buffer.Skip(offset).Take(count).ToArray();
                _started.TrySetResult(true);
                await _release.Task;
                Write(bytes, 0, bytes.Length);
            }
        }

        [Fact]
        public async Task BufferedWritesReachTheConnectionInOrderWhenAFlushMeetsAnAsyncFlush()
        {
            var inner = new SlowWriteStream();
            using var buffered = new XIOBufferedStream(inner, true);

            buffered.Write(new byte[] { 1 }, 0, 1);
            // Byte 1 goes to the inner stream through WriteAsync, which stalls until Release.
            // Waiting on WriteStarted makes sure the write is stalled before the test goes on.
            var asyncFlush = buffered.FlushAsync();
            await inner.WriteStarted.WaitAsync(System.TimeSpan.FromSeconds(10));

            buffered.Write(new byte[] { 2 }, 0, 1);
            // Flush runs on another thread because it may block behind the stalled flush. A
            // synchronous write to the inner stream is never held back, so byte 2 would land
            // before byte 1 unless Flush waits for the asynchronous flush.
            var flush = Task.Run(() => buffered.Flush());
            // The 200 ms pause gives a Flush that does not wait time to write byte 2 first. A
            // Flush that does wait stays pending until Release.
            await Task.WhenAny(flush, Task.Delay(200));
            inner.Release();
            // The 10 s cap makes a deadlock between the two flushes fail the test instead of
            // hanging it.
            await Task.WhenAll(asyncFlush, flush).WaitAsync(System.TimeSpan.FromSeconds(10));

            Assert.Equal(new byte[] { 1, 2 }, inner.ToArray());
        }

        /// <summary>
        /// The certificate names example.com, the server id both TCP tests use. It is valid from a
        /// day before to a day after the test runs.
        /// </summary>
        private static X509Certificate2 SelfSignedCertificate()
        {
            using var rsa = RSA.Create(2048);
            return new CertificateRequest("CN=example.com", rsa, HashAlgorithmName.SHA256, RSASignaturePadding.Pkcs1)
                .CreateSelfSigned(System.DateTimeOffset.UtcNow.AddDays(-1), System.DateTimeOffset.UtcNow.AddDays(1));
        }

        // Runs the body on the two ends of a TCP connection over loopback: the client's stream and the accepted one.
        private static async Task OverLoopbackAsync(System.Func<NetworkStream, NetworkStream, Task> body)
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            try
            {
                using var client = new TcpClient();
                var accept = listener.AcceptTcpClientAsync();
                await client.ConnectAsync(IPAddress.Loopback, ((IPEndPoint)listener.LocalEndpoint).Port);
                using var accepted = await accept;
                await body(client.GetStream(), accepted.GetStream());
            }
            finally
            {
                // The listener stops even when the body throws. Both sockets have already been
                // closed by their using declarations when the try block ends.
                listener.Stop();
            }
        }

        private static Task OpenAsync(XIOInitiatorStream initiator, XIOReceiverStream receiver) =>
            Task.WhenAll(
                initiator.OpenAsync(new AsyncOptions<XStreamOpenProgressInfo>(AsyncOptions.None)),
                receiver.OpenAsync(new AsyncOptions<XStreamOpenProgressInfo>(AsyncOptions.None)))
                .WaitAsync(System.TimeSpan.FromSeconds(30));

        [Fact]
        public async Task StreamsOpenOverTcpAndAQueryGetsItsResult()
        {
            var server = (XServerId)"example.com";
            using var certificate = SelfSignedCertificate();
            await OverLoopbackAsync(async (clientStream, acceptedStream) =>
            {
                using var initiator = new XIOInitiatorStream(clientStream, new XInitiatorStreamSettings(server, new AnonymousCredentials()));
                using var receiver = new PlainReceiverStream(acceptedStream,
                    new XReceiverStreamSettings(server, certificate, new BindProvider(), new AnonymousAuthenticator(server)));

                await OpenAsync(initiator, receiver);

                Assert.Equal(XStreamState.Open, initiator.State);
                // From is the address bound during opening. It is full because BindProvider
                // answers with an account plus a resource.
                Assert.True(initiator.From.IsFull);

                var query = new XQuery { To = server, Id = new XStringId(), Type = "get", RequestOrResponse = new XElement(Ping) };
                await initiator.WriteAsync(new XStanza[] { query }, AsyncOptions.None);

                var received = (XQuery)(await receiver.ReadAsync(1, AsyncOptions.None)).Single();
                Assert.Equal(Ping, received.RequestOrResponse.Name);
                // The query was written without a From, yet it arrives carrying the initiator's
                // bound address.
                Assert.Equal(initiator.From, received.From);

                // ToResult answers the received query; the initiator then checks that the response
                // carries the original id.
                await receiver.WriteAsync(new XStanza[] { received.ToResult(new XElement(XName.Get("pong", "urn:test"))) }, AsyncOptions.None);

                var result = (XQuery)(await initiator.ReadAsync(1, AsyncOptions.None).WaitAsync(System.TimeSpan.FromSeconds(30))).Single();
                Assert.True(result.IsResponse);
                Assert.Equal(query.Id, result.Id);
                Assert.Equal("pong", result.RequestOrResponse.Name.LocalName);
            });
        }

        [Fact]
        public async Task AnOptionalStarttlsOfferIsTakenThoughTheClientDoesNotRequireTls()
        {
            var server = (XServerId)"example.com";
            using var certificate = SelfSignedCertificate();
            await OverLoopbackAsync(async (clientStream, acceptedStream) =>
            {
                // Neither side requires TLS; the receiver offers it.
                using var initiator = new XIOInitiatorStream(clientStream,
                    new XInitiatorStreamSettings(server, new AnonymousCredentials()) { TrustedCertificates = new[] { certificate } });
                // The plain XIOReceiverStream offers STARTTLS with the self-signed certificate.
                // The initiator lists that certificate in TrustedCertificates so the handshake can
                // accept it, and the IsTlsEnabled assertion expects the initiator to take the
                // offer.
                using var receiver = new XIOReceiverStream(acceptedStream,
                    new XReceiverStreamSettings(server, certificate, new BindProvider(), new AnonymousAuthenticator(server)));

                await OpenAsync(initiator, receiver);

                Assert.Equal(XStreamState.Open, initiator.State);
                Assert.True(initiator.Properties.GetValueOrDefault(XStreamProperties.IsTlsEnabled));
            });
        }
    }
}
