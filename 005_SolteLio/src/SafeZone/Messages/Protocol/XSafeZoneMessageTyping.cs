using System;
using System.Xml.Linq;
using SolteLio.Messaging;

namespace SolteLio.SafeZone.Messages.Protocol
{
  /// <summary>
  ///   Represents an XMPP stanza sent by one user to a SafeZone message room when they begin typing a chat message.
  /// </summary>
  public class XSafeZoneMessageTyping : XFragment<XSafeZoneMessageTyping>
  {
    /// <summary>
    ///   The name of the XML element that represents a SafeZone message room typing notification stanza.
    /// </summary>
    public static readonly XName XName = XSafeZoneMessageNames.Namespace.GetName("typing");

    /// <summary>
    /// Child element names are unqualified, so they sit in no namespace even though the typing
    /// element itself is namespaced; changing them breaks parsing of existing stanzas.
    /// </summary>
    private static readonly XName ParticipantIdName = "participant";
    private static readonly XName RoomIdName = "room";
    private static readonly XName SafeZoneIdName = "safezone";
    private static readonly XName TimestampName = "timestamp";

    /// <summary>
    ///   Performs an explicit conversion from <see cref="XElement"/> to <see cref="XSafeZoneMessageTyping"/>.
    /// </summary>
    public static explicit operator XSafeZoneMessageTyping(XElement value)
    {
      // Delegates to the base fragment cast, so the element is reinterpreted as a typing stanza
      // without copying it here.
      return Cast(value);
    }

    /// <summary>
    ///   The ID of the participant sending the typing notification.
    /// </summary>
    public XBareId ParticipantId
    {
      get
      {
        // Returns null when the participant element is absent, which ArgumentValidate rejects.
        return Get<XBareId>(ParticipantIdName);
      }
      set
      {
        Set(ParticipantIdName, value);
      }
    }

    /// <summary>
    ///   The ID of the SafeZone message room.
    /// </summary>
    public XStringId RoomId
    {
      get
      {
        return Get<XStringId>(RoomIdName);
      }
      set
      {
        Set(RoomIdName, value);
      }
    }

    /// <summary>
    ///   The ID of the SafeZone server utilized by the SafeZone messaging service.
    /// </summary>
    public XServerId SafeZoneId
    {
      get
      {
        return Get<XServerId>(SafeZoneIdName);
      }
      set
      {
        Set(SafeZoneIdName, value);
      }
    }

    /// <summary>
    ///   The time the typing notification was sent, or <c>null</c> to assign the time automatically.
    /// </summary>
    public DateTimeOffset? Timestamp
    {
      get
      {
        // A missing timestamp reads as null, meaning the time is to be assigned automatically
        // rather than being an error.
        return Get<DateTimeOffset?>(TimestampName);
      }
      set
      {
        Set(TimestampName, value);
      }
    }

    /// <summary>
    ///   Performs domain-specific validation applicable to all SafeZone messaging service stanzas.
    /// </summary>
    /// <param name="context">
    ///   A context string to embed in thrown <see cref="ArgumentExceptionEx"/> exceptions.
    ///   This argument must not be <c>null</c>, empty, or all whitespace.
    /// </param>
    /// <exception cref="ArgumentExceptionEx">
    ///   The SafeZone typing notification stanza is not valid.
    /// </exception>
    public override void ArgumentValidate(string context)
    {
      // Timestamp is deliberately not checked, since null is a valid value; only the three IDs are
      // required for the stanza to be valid.
      Argument.IsNotNull(nameof(SafeZoneId), SafeZoneId);
      Argument.IsNotNull(nameof(RoomId), RoomId);
      Argument.IsNotNull(nameof(ParticipantId), ParticipantId);
    }
  }
}
