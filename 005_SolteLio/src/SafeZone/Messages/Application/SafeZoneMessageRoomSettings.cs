using SolteLio.ComponentModel;
using SolteLio.Messaging;
using SolteLio.Messaging.Modules.PublishSubscribe.Service;
using SolteLio.SafeZone.Messages.Domain;
using SolteLio.SafeZone.Messages.Service;
using PostSharp.Patterns.Contracts;

namespace SolteLio.SafeZone.Messages.Application
{
  /// <summary>
  ///   Settings for the SafeZone messaging room view model.
  /// </summary>
  public class SafeZoneMessageRoomSettings : Settings
  {
    /// <summary>
    ///   Creates a new <see cref="SafeZoneMessageRoomSettings"/>.
    /// </summary>
    /// <param name="safeZoneId">
    ///   The ID of the SafeZone service utilized by the messaging service.
    ///   This argument must not be <c>null</c>.
    /// </param>
    /// <param name="roomId">
    ///   The ID of the messaging room.
    ///   This argument must not be <c>null</c>.
    /// </param>
    /// <param name="userId">
    ///   The ID of the user joining the SafeZone message room.
    ///   This argument must not be <c>null</c>.
    /// </param>
    /// <param name="messageClient">
    ///   A client to use to communicate with the SafeZone messaging service.
    ///   This argument must not be <c>null</c>.
    /// </param>
    /// <param name="pubsubClient">
    ///   A client to use to communicate with the SafeZone messaging service pubsub node for the room.
    ///   This argument must not be <c>null</c>.
    /// </param>
    /// <exception cref="ArgumentNullException">
    ///   One or more required arguments is <c>null</c>.
    /// </exception>
    public SafeZoneMessageRoomSettings([NotNull] XServerId safeZoneId, [NotNull] XStringId roomId, [NotNull] XAccountId userId,
      [NotNull] ISafeZoneMessageClient messageClient, [NotNull] IPubsubClient pubsubClient)
    {
      // This overload is the only one that sets SafeZoneId.
      SafeZoneId = safeZoneId;
      RoomId = roomId;
      UserId = userId;
      MessageClient = messageClient;
      PubsubClient = pubsubClient;
    }

    /// <summary>
    ///   Creates a new <see cref="SafeZoneMessageRoomSettings"/>.
    /// </summary>
    /// <param name="userId">
    ///   The ID of the user joining the SafeZone message room.
    ///   This argument must not be <c>null</c>.
    /// </param>
    /// <param name="messageClient">
    ///   A client to use to communicate with the SafeZone messaging service.
    ///   This argument must not be <c>null</c>.
    /// </param>
    /// <param name="pubsubClient">
    ///   A client to use to communicate with the SafeZone messaging service pubsub node for the room.
    ///   This argument must not be <c>null</c>.
    /// </param>
    /// <exception cref="ArgumentNullException">
    ///   One or more required arguments is <c>null</c>.
    /// </exception>
    public SafeZoneMessageRoomSettings([NotNull] XAccountId userId, [NotNull] ISafeZoneMessageClient messageClient,
      [NotNull] IPubsubClient pubsubClient)
    {
      // For a personal room the room ID is the user's own account ID, going through XId to reach
      // the string ID type. SafeZoneId is left null in this overload.
      RoomId = (XStringId)(XId)userId;
      UserId = userId;
      MessageClient = messageClient;
      PubsubClient = pubsubClient;
    }

    /// <summary>
    ///   A client to use to communicate with the SafeZone messaging service.
    /// </summary>
    public ISafeZoneMessageClient MessageClient { get; }

    /// <summary>
    ///   A client to use to communicate with the SafeZone messaging service pubsub node for the room.
    /// </summary>
    public IPubsubClient PubsubClient { get; }

    /// <summary>
    ///   The ID of the messaging room.
    /// </summary>
    public XStringId RoomId { get; }

    /// <summary>
    ///   The ID of the SafeZone service utilized by the messaging service.
    /// </summary>
    public XServerId SafeZoneId { get; }

    /// <summary>
    ///   The ID of the user joining the SafeZone messaging room.
    /// </summary>
    public XAccountId UserId { get; }
  }
}
