using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reactive.Subjects;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using SolteLio.Diagnostics;
using PostSharp.Patterns.Contracts;

namespace SolteLio.Net.Ntp
{
    /// <summary>
    /// A simple NTP (SNTP, RFC 4330) client. Once started it asks the configured servers in turn
    /// for the time and publishes each synchronized time on <see cref="Synchronized"/>.
    /// </summary>
    public sealed class SntpClient : FaultableDisposableObject
    {
        private readonly SntpClientSettings _settings;
        private readonly Subject<NtpSynchronizedTime> _synchronized = new Subject<NtpSynchronizedTime>();
        private int _started;

        public SntpClient([NotNull] SntpClientSettings settings)
        {
            _settings = settings.AsSealed();
        }

        /// <summary>
        /// Each successful exchange with a server, as local time corrected by that server's offset.
        /// </summary>
        public IObservable<NtpSynchronizedTime> Synchronized => _synchronized;

        protected override void OnDisposing()
        {
            using (_synchronized)
            {
            }

            base.OnDisposing();
        }

        /// <summary>
        /// Starts polling; later calls do nothing. Polling stops when the client is disposed.
        /// </summary>
        public void Start()
        {
            ThrowIfDisposed();

            if (Interlocked.Exchange(ref _started, 1) != 0)
                return;

            var cancellationToken = Disposable.CancellationToken;
            Task.Run(() => PollAsync(cancellationToken), cancellationToken)
                .ContinueWith(x => Faultable.TryFault(x.Exception.GetBaseException()), TaskContinuationOptions.OnlyOnFaulted);
        }

        private async Task PollAsync(CancellationToken cancellationToken)
        {
            while (true)
            {
                var synchronized = false;

                // The first server that answers well is used for this round.
                foreach (var endpoint in _settings.ServerEndpoints)
                {
                    try
                    {
                        var time = await SynchronizeAsync(endpoint, cancellationToken);
                        _synchronized.OnNext(time);
                        synchronized = true;
                        break;
                    }
                    catch (Exception ex) when (!cancellationToken.IsCancellationRequested)
                    {
                        Tracer.For(this).With(ex).Verbose($"SNTP synchronization with {endpoint} failed.");
                    }
                }

                // After a failed round the servers are asked again sooner.
                await Task.Delay(synchronized ? _settings.MaxPollInterval : _settings.MinPollInterval, cancellationToken);
            }
        }

        private async Task<NtpSynchronizedTime> SynchronizeAsync(EndPoint endpoint, CancellationToken cancellationToken)
        {
            var remote = endpoint as IPEndPoint;
            if (endpoint is DnsEndPoint dnsEndPoint)
            {
                var addresses = await Dns.GetHostAddressesAsync(dnsEndPoint.Host, cancellationToken);
                remote = new IPEndPoint(addresses.First(), dnsEndPoint.Port);
            }

            using (var udpClient = new UdpClient(remote.AddressFamily))
            using (var timeout = CancellationTokenSource.CreateLinkedTokenSource(cancellationToken))
            {
                // The answer must come within the maximum synchronization time.
                timeout.CancelAfter(_settings.MaxSynchronizationTime);

                var local = NtpSynchronizedTime.UtcNow;
                var request = new NtpPacket(local.CurrentTime);
                using (var stream = new MemoryStream())
                {
                    using (var writer = new BinaryWriter(stream, Encoding.UTF8, true))
                        request.Write(writer);
                    await udpClient.SendAsync(stream.ToArray(), remote, timeout.Token);
                }

                var result = await udpClient.ReceiveAsync(timeout.Token);
                var destinationTimestamp = local.CurrentTime;

                NtpPacket response;
                using (var reader = new BinaryReader(new MemoryStream(result.Buffer)))
                    response = NtpPacket.Read(reader, destinationTimestamp);

                // Stratum 0 is a kiss-o'-death; its reference id holds the ASCII kiss code.
                if (response.Stratum == NtpStratum.None)
                    throw new NtpException(Encoding.ASCII.GetString(response.ReferenceId.ToArray()), "The NTP server refused the request.");

                if (response.Mode != NtpMode.Server || !response.HasSystemClockOffset)
                    throw new InvalidDataException("The NTP server sent an invalid response.");

                return local.Synchronize(response.SystemClockOffset);
            }
        }
    }
}
