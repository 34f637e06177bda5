/*
 * Holds the parameters responder chat uses: token, safe-zone id, user id and host name, plus a
 * ParametersValid flag. StateChanged is a stream of Unit, which signals a change without carrying
 * any data.
 */
using System;
using System.Reactive;
using PostSharp.Patterns.Model;
using SolteLio.Messaging;
using SolteLio.Threading.Tasks;
using SolteLio.UI;

namespace SolteLio.Applications.Services {

    [Model]
    [CancelAsync(Priority = AsyncPriority.High, TargetMembers = "regex:^.+Async$", TargetParameters = "regex:^(cancellationToken|asyncOptions)$")]
    public interface IResponderChatParameterService : IService {

        string Token { get; }

        XServerId SafeZoneId { get; }

        XAccountId UserId { get; }

        string HostName { get; }

        IObservable<Unit> StateChanged { get; }

        bool ParametersValid { get; }
    }
}
