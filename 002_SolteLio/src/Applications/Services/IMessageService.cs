/*
 * Opens safe-zone message rooms: the caller's own room, either by default or by explicit ids, or a
 * room with a given user. It also exposes an IsDisabled flag with observable change notification.
 */
using PostSharp.Patterns.Model;
using SolteLio.Management;
using SolteLio.Messaging;
using SolteLio.SafeZone.Messages.Application;
using SolteLio.Threading.Tasks;
using SolteLio.Reactive.ComponentModel;
using SolteLio.UI;

namespace SolteLio.Applications.Services {
    [Model]
    [CancelAsync(Priority = AsyncPriority.High, TargetMembers = "regex:^.+Async$", TargetParameters = "regex:^(cancellationToken|asyncOptions)$")]
    public interface IMessageService : IService, IObservablePropertyChanged {

        bool IsDisabled { get; }

        ISafeZoneMessageRoom OpenMyRoom();

        /// <summary>
        /// Both ids carry NotNull marks; unlike the parameterless overload, the caller names the
        /// safe zone and the room.
        /// </summary>
        [Inherited]
        ISafeZoneMessageRoom OpenMyRoom([NotNull] XServerId safeZoneId, [NotNull] XStringId roomId);

        /// <summary>
        /// Takes a user account id instead of a room id, under the same NotNull rules.
        /// </summary>
        [Inherited]
        ISafeZoneMessageRoom OpenRoom([NotNull] XServerId safeZoneId, [NotNull] XAccountId userId);
    }
}
