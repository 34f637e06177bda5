using SolteLio.Messaging;
using SolteLio.Reactive.ComponentModel;

using System;
using System.Collections.Generic;

using PostSharp.Extensibility;

namespace SolteLio.SafeZone.Messages.Application;

/// <summary>
/// A messaging room.
/// </summary>
[HasInheritedAttribute]
public interface ISafeZoneMessageRoom : IObservablePropertyChanged, IDisposable
{
    /// <summary>
    /// Gets all the active participants in the room.
    /// </summary>
    IEnumerable<ISafeZoneMessageParticipant> ActiveParticipants
    {
        // Active participants only; SnapshotParticipants also covers those who are not active.
        get;
    }

    /// <summary>
    /// Gets an observable sequence of events added to the room.
    /// </summary>
    IObservable<IEnumerable<ISafeZoneMessageEvent>> EventsAdded
    {
        // Events arrive in batches; a single notification may add several events at once.
        get;
    }

    /// <summary>
    /// Gets an observable sequence of events removed from the room.
    /// </summary>
    IObservable<IEnumerable<ISafeZoneMessageEvent>> EventsRemoved
    {
        // Removal can follow an addition for the same event, so consumers should drop it from any
        // view they keep.
        get;
    }

    /// <summary>
    /// Gets an observable sequence of participants that joined the room.
    /// </summary>
    IObservable<ISafeZoneMessageParticipant> ParticipantJoined
    {
        get;
    }

    /// <summary>
    /// Gets an observable sequence of participants that removed from the room.
    /// </summary>
    IObservable<ISafeZoneMessageParticipant> ParticipantRemoved
    {
        get;
    }

    /// <summary>
    /// Gets an observable sequence of participants that are typing.
    /// </summary>
    IObservable<ISafeZoneMessageParticipant> ParticipantTyping
    {
        get;
    }

    /// <summary>
    /// Gets the room id.
    /// </summary>
    XStringId RoomId
    {
        // The room is scoped by both RoomId and SafeZoneId; a room id alone may not be unique
        // across safe zones.
        get;
    }

    /// <summary>
    /// Gets the safe zone id.
    /// </summary>
    XServerId SafeZoneId
    {
        get;
    }

    /// <summary>
    /// Queues a file message that is sent from the local file uri.
    /// </summary>
    /// <param name="localFileUri">The local file uri.</param>
    /// <param name="mediaType">The media type of the file.</param>
    void QueueFile([Absolute] Uri localFileUri, [NotEmpty] string mediaType);

    /// <summary>
    /// Queues joining the room.
    /// </summary>
    void QueueJoin();

    /// <summary>
    /// Queues leaving the room.
    /// </summary>
    void QueueLeave();

    /// <summary>
    /// Queues a text message.
    /// </summary>
    /// <param name="text">The text.</param>
    void QueueMessage([NotEmpty] string text);

    /// <summary>
    /// Queues a typing notification.
    /// </summary>
    void QueueTyping();

    /// <summary>
    /// Queues the retry message.
    /// </summary>
    /// <param name="ev">The event to retry.</param>
    void QueueRetry([NotNull] ISafeZoneMessageEvent ev);

    /// <summary>
    /// Snapshots the message events in the room.
    /// </summary>
    /// <returns>A collection of events.</returns>
    IEnumerable<ISafeZoneMessageEvent> SnapshotEvents();

    /// <summary>
    /// Snapshots the participants in the room.
    /// </summary>
    /// <returns>A collection of participants.</returns>
    IEnumerable<ISafeZoneMessageParticipant> SnapshotParticipants();
}
