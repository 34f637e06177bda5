using System;
using SolteLio.Messaging;
using SolteLio.Reactive.ComponentModel;
using SolteLio.SafeZone.Messages.Domain;
using SolteLio.SafeZone.Messages.Protocol;
using PostSharp.Patterns.Contracts;

namespace SolteLio.SafeZone.Messages.Application
{
  /// <summary>
  ///   A SafeZone message room event view model.
  /// </summary>
  public class SafeZoneMessageEvent : ObservablePropertyObject, ISafeZoneMessageEvent
  {
    /// <summary>
    /// Every mutable property goes through this lock, so reads and writes from different threads
    /// see consistent values.
    /// </summary>
    private readonly object _syncRoot;
    private XSafeZoneMessageEvent _event;
    private int _sendProgressPercentage;
    private SafeZoneMessageEventState _state;

    /// <summary>
    ///   Creates a new <see cref="SafeZoneMessageEvent"/>.
    /// </summary>
    /// <param name="ev">
    ///   The SafeZone message room event.
    ///   This argument must not be <c>null</c>.
    /// </param>
    /// <param name="participant">
    ///   The SafeZone message room participant who submitted the event.
    ///   This argument must not be <c>null</c>.
    /// </param>
    /// <param name="state">
    ///   The SafeZone message event state.
    /// </param>
    /// <exception cref="ArgumentNullException">
    ///   One or more required arguments is <c>null</c>.
    /// </exception>
    public SafeZoneMessageEvent([NotNull] XSafeZoneMessageEvent ev, [NotNull] ISafeZoneMessageParticipant participant,
      SafeZoneMessageEventState state)
    {
      _syncRoot = new object();

      // Fields are assigned directly rather than through the setters, so no change notifications
      // fire during construction.
      _event = ev;
      Participant = participant;
      _state = state;

      // Timestamp is derived from Event, so linking makes a change to Event also raise a change
      // notification for Timestamp.
      Link(nameof(Event), nameof(Timestamp));
    }

    /// <summary>
    ///   The state of the SafeZone message room event.
    /// </summary>
    public SafeZoneMessageEventState State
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
    ///   Compares the current instance with another object of the same type and returns a value indicating whether the current object
    ///   precedes, occurs in the same position, or follows the other object in the sort order.
    /// </summary>
    /// <returns>
    ///   A signed integer that indicates the relative order of the objects being compared.
    ///   <list type="table">
    ///     <listheader>
    ///       <term>Value</term>
    ///       <description>Meaning</description>
    ///     </listheader>
    ///     <item>
    ///       <term>Negative</term>
    ///       <description>This object precedes <paramref name="other"/> in the sort order.</description>
    ///     </item>
    ///     <item>
    ///       <term>Zero</term>
    ///       <description>This object occurs in the same position in the sort order as <paramref name="other"/>.</description>
    ///     </item>
    ///     <item>
    ///       <term>Positive</term>
    ///       <description>This object follows <paramref name="other"/> in the sort order.</description>
    ///     </item>
    ///   </list>
    /// </returns>
    /// <param name="other">
    ///   An object to compare with this instance.
    ///   This argument may be <c>null</c>.
    /// </param>
    public int CompareTo(ISafeZoneMessageEvent other)
    {
      // The shared Comparable helper handles a null other here and defers to CompareMembersTo for
      // the non-null case.
      return Comparable.CompareTo(this, other);
    }

    /// <summary>
    ///   Compares the current instance with another object of the same type and returns a value indicating whether the current object
    ///   precedes, occurs in the same position, or follows the other object in the sort order.
    ///   Unlike the <see cref="CompareTo(ISafeZoneMessageEvent)"/> method, this method treats <c>null</c> as a valid object value.
    /// </summary>
    /// <returns>
    ///   A signed integer that indicates the relative order of the objects being compared.
    ///   <list type="table">
    ///     <listheader>
    ///       <term>Value</term>
    ///       <description>Meaning</description>
    ///     </listheader>
    ///     <item>
    ///       <term>Negative</term>
    ///       <description>This object precedes <paramref name="other"/> in the sort order.</description>
    ///     </item>
    ///     <item>
    ///       <term>Zero</term>
    ///       <description>This object occurs in the same position in the sort order as <paramref name="other"/>.</description>
    ///     </item>
    ///     <item>
    ///       <term>Positive</term>
    ///       <description>This object follows <paramref name="other"/> in the sort order.</description>
    ///     </item>
    ///   </list>
    /// </returns>
    /// <param name="other">
    ///   An object to compare with this instance.
    ///   This argument must not be <c>null</c>.
    /// </param>
    /// <exception cref="ArgumentNullException">
    ///   The <paramref name="other"/> argument is <c>null</c>.
    /// </exception>
    public int CompareMembersTo([NotNull] ISafeZoneMessageEvent other)
    {
      // When both events carry a file, the file's own timestamp orders them, with participant as
      // the tie-breaker.
      if (Event.IsFile && other.Event.IsFile)
      {
        return Event.File.Timestamp.Compare(other.Event.File.Timestamp) ??
          Event.ParticipantId.Compare(other.Event.ParticipantId) ??
            default(int);
      }

      // When both events carry a message, the message's timestamp orders them, with participant as
      // the tie-breaker.
      if (Event.IsMessage && other.Event.IsMessage)
      {
        return Event.Message.Timestamp.Compare(other.Event.Message.Timestamp) ??
          Event.ParticipantId.Compare(other.Event.ParticipantId) ??
            default(int);
      }

      // Mixed or other event kinds fall back to the outer event timestamp, then participant, then
      // SafeZone ID; zero only when all three compare equal.
      return Event.Timestamp.Compare(other.Event.Timestamp) ??
        Event.ParticipantId.Compare(other.Event.ParticipantId) ??
          Event.SafeZoneId.Compare(other.Event.SafeZoneId) ??
            default(int);
    }

    /// <summary>
    ///   Determines whether the specified object is equal to the current instance.
    ///   Unlike the <see cref="Equals(ISafeZoneMessageEvent)"/> and <see cref="Equals(object)"/> methods, this method treats
    ///   <c>null</c> as a valid object value.
    /// </summary>
    /// <param name="other">
    ///   The object to compare with the current instance.
    /// </param>
    /// <returns>
    ///   <c>true</c> if the specified object is equal to the current instance; otherwise, <c>false</c>.
    /// </returns>
    /// <exception cref="ArgumentNullException">
    ///   The <paramref name="other"/> argument is <c>null</c>.
    /// </exception>
    public bool EqualsMembers([NotNull] ISafeZoneMessageEvent other)
    {
      // Equality is defined by ordering, so two events are equal exactly when neither sorts before
      // the other.
      return CompareMembersTo(other) == 0;
    }

    /// <summary>
    ///   Determines whether the specified object is equal to the current instance.
    /// </summary>
    /// <param name="other">
    ///   The object to compare with the current instance.
    ///   This argument may be <c>null</c>.
    /// </param>
    /// <returns>
    ///   <c>true</c> if the specified object is equal to the current instance; otherwise, <c>false</c>.
    /// </returns>
    public bool Equals(ISafeZoneMessageEvent other)
    {
      return Equatable.Equals<ISafeZoneMessageEvent>(this, other);
    }

    /// <summary>
    ///   The SafeZone message room event.
    /// </summary>
    public XSafeZoneMessageEvent Event
    {
      get
      {
        return Get(_syncRoot, ref _event);
      }
      set
      {
        Set(_syncRoot, ref _event, value);
      }
    }

    /// <summary>
    ///   The SafeZone message room participant who submitted the event.
    /// </summary>
    public ISafeZoneMessageParticipant Participant { get; }

    /// <summary>
    ///   The ID of the publish-subscribe node item when the event is synchronized with <see
    ///   cref="SafeZoneMessagePubsub.CreateNodeId"/>.
    /// </summary>
    public XStringId PubsubId
    {
      get
      {
        // Recomputed on every read from the current Event, so replacing Event changes the item ID.
        return SafeZoneMessagePubsub.CreateItemId(Event);
      }
    }

    /// <summary>
    ///   The percentage evaluated from the message file send progress, or <c>0</c> if the message does not contain a file.
    /// </summary>
    public int SendProgressPercentage
    {
      get
      {
        return Get(_syncRoot, ref _sendProgressPercentage);
      }
      set
      {
        Set(_syncRoot, ref _sendProgressPercentage, value);
      }
    }

    /// <summary>
    ///   The SafeZone message room event timestamp, or a <c>null</c> value if the event does not contain a timestamp.
    /// </summary>
    public DateTimeOffset? Timestamp
    {
      get
      {
        // The most specific payload timestamp wins: typing first, then message, then file,
        // otherwise the outer event timestamp.
        if (Event.IsTyping)
        {
          return Event.Typing.Timestamp;
        }

        if (Event.IsMessage)
        {
          return Event.Message.Timestamp;
        }

        if (Event.IsFile)
        {
          return Event.File.Timestamp;
        }

        return Event.Timestamp;
      }
    }
  }
}
