using System;

using PostSharp.Extensibility;
using SolteLio.Messaging;
using SolteLio.Reactive.ComponentModel;

using SolteLio.SafeZone.Messages.Protocol;

using SolteLio.Telephony;

namespace SolteLio.SafeZone.Messages.Application;

/// <summary>
/// A message room participant.
/// </summary>
[HasInheritedAttribute]
public interface ISafeZoneMessageParticipant : IObservablePropertyChanged
{
    /// <summary>
    /// Gets the given name.
    /// </summary>
    string GivenName
    {
        get;
    }

    /// <summary>
    /// Gets the id.
    /// </summary>
    XId Id
    {
        // Anonymous and system participants still carry an Id; use IsAnonymous and IsSystem to
        // tell them apart.
        get;
    }

    /// <summary>
    /// Gets a value that determines if the participant is anonymous.
    /// </summary>
    bool IsAnonymous
    {
        get;
    }

    /// <summary>
    /// Gets a value that determines if I am the local logged in user.
    /// </summary>
    bool IsMe
    {
        get;
    }

    /// <summary>
    /// Gets a value that determines if the participant is purged.
    /// </summary>
    bool IsPurged
    {
        // A purged participant matches the purged participant state; keep it to render history,
        // not as an active member.
        get;
    }

    /// <summary>
    /// Gets a value that determines if the participant is the system user in the chat.
    /// </summary>
    bool IsSystem
    {
        get;
    }

    /// <summary>
    /// Gets the last activity date.
    /// </summary>
    DateTimeOffset LastActivity
    {
        get;
    }

    /// <summary>
    /// Gets the last date of when I last sent messages to.
    /// </summary>
    DateTimeOffset LastMessage
    {
        get;
    }

    /// <summary>
    /// Gets the last updated typing date.
    /// </summary>
    DateTimeOffset LastTyping
    {
        get;
    }

    /// <summary>
    /// Gets the mobile phone number.
    /// </summary>
    PhoneNumber MobilePhone
    {
        get;
    }

    /// <summary>
    /// Gets the inner participant.
    /// </summary>
    XSafeZoneMessageParticipant Participant
    {
        get;
    }

    /// <summary>
    /// Gets the current user state.
    /// </summary>
    string State
    {
        // Holds a participant state value such as joined, removed or purged, not a status.
        get;
    }

    /// <summary>
    /// Gets the current user status.
    /// </summary>
    string Status
    {
        // Holds a participant status value such as online or offline, independent of State.
        get;
    }
}
