/*
 * Diagnostics for the network connection, all read-only. It reports latency, protocol, quality,
 * reachability and status, plus separate availability values for HTTPS, TCP and WSS.
 */
using System;
using PostSharp.Patterns.Model;
using SolteLio.Net;
using SolteLio.Threading.Tasks;
using SolteLio.UI;

namespace SolteLio.Applications.Services {

    [Model]
    [CancelAsync(Priority = AsyncPriority.High, TargetMembers = "regex:^.+Async$", TargetParameters = "regex:^(cancellationToken|asyncOptions)$")]
    public interface INetworkDiagnosticsService : IDiagnosticsService {

        /// <summary>
        /// Nullable, so a missing latency can be reported as null rather than as a zero TimeSpan.
        /// </summary>
        TimeSpan? ConnectionLatency { get; }

        string ConnectionProtocol { get; }

        NetworkDiagnosticsQuality ConnectionQuality { get; }

        Reachability ConnectionReachability { get; }

        NetworkDiagnosticsStatus ConnectionStatus { get; }

        /// <summary>
        /// Each transport has its own NetworkAvailability, so HTTPS can differ from TCP or WSS.
        /// </summary>
        NetworkAvailability HttpsAvailability { get; }

        NetworkAvailability TcpAvailability { get; }

        NetworkAvailability WssAvailability { get; }
    }
}
