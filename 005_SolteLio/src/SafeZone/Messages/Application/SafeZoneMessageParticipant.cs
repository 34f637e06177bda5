using System;
using SolteLio.Messaging;
using SolteLio.SafeZone.Messages.Protocol;
using SolteLio.Reactive.ComponentModel;
using SolteLio.Telephony;
using PostSharp.Patterns.Contracts;

namespace SolteLio.SafeZone.Messages.Application
{
  /// <summary>
  ///   A SafeZone messaging service participant view model.
  /// </summary>
  public class SafeZoneMessageParticipant : ObservablePropertyObject, ISafeZoneMessageParticipant
  {
    private readonly object _syncRoot = new object();
    private DateTimeOffset _lastActivity;
    private DateTimeOffset _lastMessage;
    private DateTimeOffset _lastTyping;
    private XSafeZoneMessageParticipant _participant;
    private string _state;
    private string _status;

    /// <summary>
    /// Built-in pseudo-accounts are recognised purely by ID comparison, so a real account can never
    /// share these IDs.
    /// </summary>
    private static XAccountId AnonymousId
    {
      get
      {
        return (XAccountId)"anonymous@builtin";
      }
    }

    private static XAccountId SystemId
    {
      get
      {
        return (XAccountId)"system@builtin";
      }
    }

    /// <summary>
    ///   Creates an anonymous <see cref="SafeZoneMessageParticipant"/> that represents a participant who has not identified themselves.
    /// </summary>
    /// <returns>
    ///   The constructed <see cref="SafeZoneMessageParticipant"/>.
    /// </returns>
    public static SafeZoneMessageParticipant CreateAnonymous()
    {
      // Anonymous participants are never purged and start joined and online.
      return new SafeZoneMessageParticipant(AnonymousId, false);
    }

    /// <summary>
    ///   Creates a <see cref="SafeZoneMessageParticipant"/> that represents the user local to the service.
    /// </summary>
    /// <returns>
    ///   The constructed <see cref="SafeZoneMessageParticipant"/>.
    /// </returns>
    public static SafeZoneMessageParticipant CreateMe()
    {
      // The local user is marked only by having no ID, which is what IsMe checks.
      return new SafeZoneMessageParticipant();
    }

    /// <summary>
    ///   Creates a <see cref="SafeZoneMessageParticipant"/> that represents a removed participant who has been purged from the messaging
    ///   service or room.
    /// </summary>
    /// <param name="id">
    ///   The account ID of the participant who has been purged.
    ///   This argument must not be <c>null</c>.
    /// </param>
    /// <returns>
    ///   The constructed <see cref="SafeZoneMessageParticipant"/>.
    /// </returns>
    /// <exception cref="ArgumentNullException">
    ///   The <paramref name="id"/> argument is <c>null</c>.
    /// </exception>
    public static SafeZoneMessageParticipant CreatePurged([NotNull] XAccountId id)
    {
      return new SafeZoneMessageParticipant(id, true);
    }

    /// <summary>
    ///   Creates a <see cref="SafeZoneMessageParticipant"/> that represents the SafeZone messaging service.
    /// </summary>
    /// <returns>
    ///   The constructed <see cref="SafeZoneMessageParticipant"/>.
    /// </returns>
    public static SafeZoneMessageParticipant CreateSystem()
    {
      return new SafeZoneMessageParticipant(SystemId, false);
    }

    /// <summary>
    /// Construction always starts a participant as joined and online with its last activity set to
    /// now.
    /// </summary>
    private SafeZoneMessageParticipant(XAccountId id, bool purged)
    {
      _participant = new XSafeZoneMessageParticipant
      {
        Id = id
      };

      IsPurged = purged;
      _lastActivity = Time.UtcNow;
      _state = "joined";
      _status = "online";
    }

    private SafeZoneMessageParticipant()
    {
      _participant = new XSafeZoneMessageParticipant();
      _lastActivity = Time.UtcNow;
      _state = "joined";
      _status = "online";
    }

    /// <summary>
    ///   Creates a new <see cref="SafeZoneMessageParticipant"/>.
    /// </summary>
    /// <param name="participant">
    ///   The <see cref="XSafeZoneMessageParticipant"/> that represents the SafeZone messaging service participant.
    ///   This argument must not be <c>null</c>.
    /// </param>
    /// <exception cref="ArgumentNullException">
    ///   A required argument is <c>null</c>.
    /// </exception>
    public SafeZoneMessageParticipant([NotNull] XSafeZoneMessageParticipant participant)
    {
      _participant = participant;
      // Values missing from the protocol participant fall back to the same defaults as the
      // built-in constructors.
      _lastActivity = participant.LastActivity ?? Time.UtcNow;
      _state = participant.State ?? "joined";
      _status = participant.Status ?? "online";
    }

    /// <summary>
    ///   The participant's given name or full name.
    /// </summary>
    // ReSharper disable once MemberCanBePrivate.Global
    public string GivenName
    {
      get
      {
        // Falls back to the display name when no given name is set, and is null when neither is
        // present.
        return Participant.Fields.GivenName ?? Participant.Fields.DisplayName;
      }
    }

    /// <summary>
    ///   The ID of the SafeZone messaging service participant.
    /// </summary>
    public XId Id
    {
      get
      {
        return _participant.Id;
      }
    }

    /// <summary>
    ///   <c>true</c> if the participant represents an anonymous participant who has not identified themselves.
    /// </summary>
    public bool IsAnonymous
    {
      get
      {
        return Id == (XId)AnonymousId;
      }
    }

    /// <summary>
    ///   <c>true</c> if the participant represents the user local to the service.
    /// </summary>
    public bool IsMe
    {
      get
      {
        // A null ID marks the local user, as created by CreateMe.
        return Id == (XId)null;
      }
    }

    /// <summary>
    ///   <c>true</c> if the participant has been purged from the messaging service or room.
    /// </summary>
    public bool IsPurged { get; }

    /// <summary>
    ///   <c>true</c> if the participant represents the messaging service.
    /// </summary>
    public bool IsSystem
    {
      get
      {
        return Id == (XId)SystemId;
      }
    }

    /// <summary>
    ///   The UTC date and time of the last presence change activity.
    /// </summary>
    public DateTimeOffset LastActivity
    {
      get
      {
        return Get(_syncRoot, ref _lastActivity);
      }
      set
      {
        Set(_syncRoot, ref _lastActivity, value);
      }
    }

    /// <summary>
    ///   The UTC date and time of the last message sent by the participant.
    /// </summary>
    public DateTimeOffset LastMessage
    {
      get
      {
        return Get(_syncRoot, ref _lastMessage);
      }
      set
      {
        Set(_syncRoot, ref _lastMessage, value);
      }
    }

    /// <summary>
    ///   The UTC date and time of the last time the participant began typing a message.
    /// </summary>
    public DateTimeOffset LastTyping
    {
      get
      {
        return Get(_syncRoot, ref _lastTyping);
      }
      set
      {
        Set(_syncRoot, ref _lastTyping, value);
      }
    }

    /// <summary>
    ///   The participant's mobile phone number.
    /// </summary>
    public PhoneNumber MobilePhone
    {
      get
      {
        return Participant.Fields.MobilePhone;
      }
    }

    /// <summary>
    ///   The <see cref="XSafeZoneMessageParticipant"/> that represents the SafeZone messaging service participant.
    /// </summary>
    public XSafeZoneMessageParticipant Participant
    {
      get
      {
        return Get(_syncRoot, ref _participant);
      }
      set
      {
        // GivenName and MobilePhone are read from Participant, so their change notifications must
        // be raised here by hand.
        Set(_syncRoot, ref _participant, value);
        OnPropertyChanged(nameof(GivenName));
        OnPropertyChanged(nameof(MobilePhone));
      }
    }

    /// <summary>
    ///   The participant's presence state.
    /// </summary>
    public string State
    {
      get
      {
        return Get(_syncRoot, ref _state);
      }
      set
      {
        Set(_syncRoot, ref _state, value);
      }
    }

    /// <summary>
    ///   The participant's presence status.
    /// </summary>
    public string Status
    {
      get
      {
        return Get(_syncRoot, ref _status);
      }
      set
      {
        Set(_syncRoot, ref _status, value);
      }
    }
  }
}
