using SolteLio.ComponentModel;
using SolteLio.Messaging;
using SolteLio.SafeZone.Messages.Protocol;
using SolteLio.Messaging.Modules.PublishSubscribe.Service;
using PostSharp.Patterns.Contracts;

namespace SolteLio.SafeZone.Messages.Domain
{
  /// <summary>
  ///   Defines utilities for working with SafeZone messaging publish-subscribe nodes and items.
  /// </summary>
  public static class SafeZoneMessagePubsub
  {
    /// <summary>
    ///   Creates a unique ID for a SafeZone messaging publish-subscribe node item.
    /// </summary>
    /// <param name="ev">
    ///   A SafeZone message room event.
    /// </param>
    /// <returns>
    ///   The desired publish-subscribe node item ID.
    /// </returns>
    /// <exception cref="ArgumentNullException">
    ///   The <paramref name="ev"/> argument is <c>null</c>.
    /// </exception>
    public static XStringId CreateItemId([XValid] XSafeZoneMessageEvent ev)
    {
      // Items are keyed by UTC timestamp then participant, so two events from the same participant
      // at the same instant produce the same ID and collide. The UTC ISO form makes IDs from
      // different time zones agree.
      return (XStringId)$"{ev.Timestamp.ToIsoUtcString()}/{ev.ParticipantId}";
    }

    /// <summary>
    ///   Creates a unique ID for a SafeZone messaging publish-subscribe node.
    /// </summary>
    /// <param name="roomId">
    ///   The ID of a SafeZone room.
    /// </param>
    /// <returns>
    ///   The desired publish-subscribe node ID.
    /// </returns>
    /// <exception cref="ArgumentNullException">
    ///   The <paramref name="roomId"/> argument is <c>null</c>.
    /// </exception>
    public static XStringId CreateNodeId([NotNull] XStringId roomId)
    {
      // One node per room, prefixed with the messaging namespace, so a room ID always maps to the
      // same node.
      return (XStringId)$"{XSafeZoneMessageNames.Namespace}/{roomId}";
    }
  }
}
