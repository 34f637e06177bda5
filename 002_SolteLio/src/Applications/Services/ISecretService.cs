/*
 * Keys secret strings by a service id and a user id. Set stores one, Clear removes one, and TryGet
 * returns a Boolean with the secret through an out parameter. Every id argument, and the secret
 * passed to Set, is marked NotNull.
 */
using System;
using PostSharp.Patterns.Model;
using PostSharp.Patterns.Model.Advices;
using SolteLio.Management;
using SolteLio.Messaging;
using SolteLio.Threading.Tasks;
using SolteLio.UI;

namespace SolteLio.Applications.Services {

    [Model]
    [CancelAsync(Priority = AsyncPriority.High, TargetMembers = "regex:^.+Async$", TargetParameters = "regex:^(cancellationToken|asyncOptions)$")]
    public interface ISecretService : IService {

        [Inherited]
        void Clear([NotNull] XServerId serviceId, [NotNull] XAccountId userId);

        [Inherited]
        void Set([NotNull] XServerId serviceId, [NotNull] XAccountId userId, [NotNull] String secret);

        /// <summary>
        /// The out secret carries no contract, since it is written by the method rather than
        /// supplied by the caller.
        /// </summary>
        [Inherited]
        Boolean TryGet([NotNull] XServerId serviceId, [NotNull] XAccountId userId, out String secret);
    }
}
