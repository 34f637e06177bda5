/*
 * Queues deep-link requests. AddRequest adds one and RequestsInQueue lists those waiting. UIEvent
 * passes a readiness flag, and Callback is a settable handler that takes a request.
 */
using System;
using System.Collections.Generic;
using PostSharp.Patterns.Model;
using SolteLio.Threading.Tasks;
using SolteLio.UI;

namespace SolteLio.Applications.Services {

    [Model]
    [CancelAsync(Priority = AsyncPriority.High, TargetMembers = "regex:^.+Async$", TargetParameters = "regex:^(cancellationToken|asyncOptions)$")]
    public interface IResponderChatDeepLinkService : IService {

        void AddRequest(DeepLinkRequest deepLinkRequest);

        void UIEvent(bool ready);

        Action<DeepLinkRequest> Callback { get; set; }

        IEnumerable<DeepLinkRequest> RequestsInQueue { get; }
    }
}
