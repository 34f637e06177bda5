/*
 * Keeps a thread-safe cache of message rooms keyed by zone id, account id and room id, building
 * each room on first request through one of three CreateRoom overloads. Every overload passes the
 * current user id and the message and pubsub clients from the settings. A credentials change
 * disposes every cached room and empties the cache, so later opens build fresh rooms for the new
 * sign-in. IsDisabled is recomputed from the feature values of the zones the user is inside.
 */
using System.Collections.Concurrent;
using System.Linq;
using Prism.Ioc;
using SolteLio.SafeZone.Messages.Application;
using SolteLio.SafeZone.Messages.Properties;
using SolteLio.SafeZone.Messages.Protocol;
using SolteLio.PubSub.Client;
using SolteLio.Realtime;
using SolteLio.Messaging;
using SolteLio.SafeZone.Messages.Infrastructure;
using SolteLio.SafeZone.Core.Application;
using SolteLio.SafeZone.Core.Protocol;
using SolteLio.UI;

namespace SolteLio.Applications.Services
{
    public class MessageService : Service, IMessageService
    {
        /// <summary>
        /// Null parts of the key mark the unscoped personal room (zone and room both null) and the
        /// per-user rooms (room null).
        /// </summary>
        readonly ConcurrentDictionary<(XServerId, XAccountId, XStringId), ISafeZoneMessageRoom> _rooms;
        readonly MessageServiceSettings _settings;

        [Preserve]
        public MessageService([NotNull] MessageServiceSettings settings)
        {
            _rooms = new ConcurrentDictionary<(XServerId, XAccountId, XStringId), ISafeZoneMessageRoom>();
            _settings = settings.AsSealed();
            Link(_settings.SafeZoneService, x => "SafeZones", nameof(IsDisabled));
            // IsDisabled is read from the zones the user is inside, so entering or leaving one changes it too.
            Link(_settings.SafeZoneService.TransitionMonitor, x => nameof(x.Inside), nameof(IsDisabled));
            Subscribe(_settings.SignInService.CredentialsChanged, OnCredentialsChanged);
        }

        ISafeZoneMessageRoom CreateRoom(XServerId safeZoneId, XAccountId userId)
        {
            // The account id is converted through XId to XStringId and used as the room id.
            return new SafeZoneMessageRoom(new SafeZoneMessageRoomSettings(
                safeZoneId,
                (XStringId)(XId)userId,
                _settings.UserIdService.UserId,
                _settings.MessageClientService.MessageClient,
                _settings.PubsubClientService.PubsubClient));
        }

        ISafeZoneMessageRoom CreateRoom()
        {
            return new SafeZoneMessageRoom(new SafeZoneMessageRoomSettings(
                _settings.UserIdService.UserId,
                _settings.MessageClientService.MessageClient,
                _settings.PubsubClientService.PubsubClient));
        }

        ISafeZoneMessageRoom CreateRoom(XServerId safeZoneId, XStringId roomId)
        {
            return new SafeZoneMessageRoom(new SafeZoneMessageRoomSettings(
                safeZoneId,
                roomId,
                _settings.UserIdService.UserId,
                _settings.MessageClientService.MessageClient,
                _settings.PubsubClientService.PubsubClient));
        }

        void OnCredentialsChanged()
        {
            // The using block has an empty body, so its only effect is to dispose what
            // Disposable.ForEach returns for the cached rooms before the cache is cleared.
            using (Disposable.ForEach(_rooms.Values))
            { }
            _rooms.Clear();
        }

        public ISafeZoneMessageRoom OpenMyRoom()
            => _rooms.GetOrAdd((null, _settings.UserIdService.UserId, null), _ => CreateRoom());

        public ISafeZoneMessageRoom OpenMyRoom([NotNull] XServerId safeZoneId, [NotNull] XStringId roomId)
        {
            return _rooms.GetOrAdd((safeZoneId, _settings.UserIdService.UserId, roomId), _ => CreateRoom(safeZoneId, roomId));
        }

        public ISafeZoneMessageRoom OpenRoom([NotNull] XServerId safeZoneId, [NotNull] XAccountId userId)
        {
            // This key keeps a null room id, so it never collides with a room opened by OpenMyRoom
            // for the same zone.
            return _rooms.GetOrAdd((safeZoneId, userId, null), _ => CreateRoom(safeZoneId, userId));
        }

        /// <summary>
        /// All returns true on an empty sequence, so being inside no zone yields true, while values
        /// such as [true, null] yield false.
        /// </summary>
        public bool IsDisabled => _settings.SafeZoneService
            .GetAllRegionOrSafeZoneFeatureFieldValuesFromInside<bool?>(XSafeZoneMessageNames.Namespace, XSafeZoneFeatureFields.IsDisabled)
            .All(x => x == true);
    }
}
