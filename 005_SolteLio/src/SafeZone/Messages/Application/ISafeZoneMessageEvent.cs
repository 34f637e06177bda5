using System;

using SolteLio.Messaging;
using SolteLio.Reactive.ComponentModel;

using SolteLio.SafeZone.Messages.Protocol;

using PostSharp.Extensibility;

namespace SolteLio.SafeZone.Messages.Application;

/// <summary>
/// A message room event.
/// </summary>
[HasInheritedAttribute]
public interface ISafeZoneMessageEvent : IObservablePropertyChanged, IComparableEx<ISafeZoneMessageEvent>, IComparable<ISafeZoneMessageEvent>, IEquatableEx<ISafeZoneMessageEvent>, IEquatable<ISafeZoneMessageEvent>
{
    /// <summary>
    /// Gets the inner event.
    /// </summary>
    XSafeZoneMessageEvent Event
    {
        // The wrapped protocol event; the other members add client-side send state on top of it.
        get;
    }

    /// <summary>
    /// Gets the participant that sent the event.
    /// </summary>
    ISafeZoneMessageParticipant Participant
    {
        get;
    }

    /// <summary>
    /// Gets the pubsub id.
    /// </summary>
    XStringId PubsubId
    {
        // May stay unset until the server has accepted the event.
        get;
    }

    /// <summary>
    /// Gets the send progress percentage.
    /// </summary>
    int SendProgressPercentage
    {
        // Read as a percentage, 0 to 100, as the name says; most useful for file messages while in
        // the sending state.
        get;
    }

    /// <summary>
    /// Gets the state of the message event.
    /// </summary>
    SafeZoneMessageEventState State
    {
        get;
    }

    /// <summary>
    /// Gets the timestamp of the event.
    /// </summary>
    DateTimeOffset? Timestamp
    {
        // Nullable, because a queued event that has not yet been sent may have no timestamp.
        get;
    }
}
