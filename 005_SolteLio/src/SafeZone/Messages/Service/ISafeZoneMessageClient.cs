/*
 * Declares the client contract for SafeZone message rooms. It covers reading events, participants
 * and room details, joining and leaving, and sending text, files, typing and read signals. It also
 * exposes the channel state and lets callers subscribe to it. Each query method takes a request
 * object of the same type it returns. Event and participant lists come both as a single awaited
 * result and as an IPageable. File sends come in four variants: a stream factory or a local file
 * URI, each with an explicit room or the default room.
 */
using System.IO;
using SolteLio.Collections.Generic;
using SolteLio.Messaging;
using SolteLio.Messaging.Channels;
using SolteLio.Security;
using SolteLio.SafeZone.Messages.Protocol;
using SolteLio.Threading.Tasks;

namespace SolteLio.SafeZone.Messages.Service;

public interface ISafeZoneMessageClient
    : IFaultable
{
    #region Properties

    XChannelState ChannelState
    {
        get;
    }
    #endregion

    #region Methods

    Task<XSafeZoneMessageEvents> GetEventsAsync(
        [NotNull]
        XSafeZoneMessageEvents
            request,
        AsyncOptions asyncOptions);

    /// <summary>
    /// Returns an IPageable built from the same request type as GetEventsAsync, instead of a single
    /// Task result, and takes no AsyncOptions.
    /// </summary>
    IPageable<XSafeZoneMessageEvent> GetEvents(
        [NotNull]
        XSafeZoneMessageEvents
            request);

    Task<XSafeZoneMessageParticipant> GetParticipantAsync(
        [NotNull]
        XSafeZoneMessageParticipant
            request,
        AsyncOptions asyncOptions);

    Task<XSafeZoneMessageParticipants> GetParticipantsAsync(
        [NotNull]
        XSafeZoneMessageParticipants
            request,
        AsyncOptions asyncOptions);

    IPageable<XSafeZoneMessageParticipant> GetParticipants(
        [NotNull]
        XSafeZoneMessageParticipants
            request);

    Task<XSafeZoneMessageRoom> GetRoomAsync(
        [NotNull]
        XSafeZoneMessageRoom
            request,
        AsyncOptions asyncOptions);

    Task JoinAsync(
        [NotNull]
        XSafeZoneMessageJoin
            request,
        AsyncOptions asyncOptions);

    Task LeaveAsync(
        [NotNull]
        XSafeZoneMessageLeave
            request,
        AsyncOptions asyncOptions);

    /// <summary>
    /// Takes a Func&lt;Stream&gt; rather than a Stream, so the implementation obtains the stream
    /// itself. The generic AsyncOptions carries StreamProgress, unlike the non-file methods, which
    /// take plain AsyncOptions.
    /// </summary>
    Task SendFileAsync(
        XServerId safeZoneId,
        [NotNull]
        XStringId roomId,
        [NotNull]
        Func<Stream>
            streamFunction,
        [NotEmpty]
        string mediaType,
        DateTimeOffset timestamp,
        AsyncOptions<StreamProgress> asyncOptions);

    Task SendFileAsync(
        XServerId safeZoneId,
        [NotNull]
        XStringId roomId,
        [Absolute]
        Uri localFileUri,
        [NotEmpty]
        string mediaType,
        DateTimeOffset timestamp,
        AsyncOptions<StreamProgress> asyncOptions);

    /// <summary>
    /// Same shape as SendFileAsync but without safeZoneId and roomId, so the room is not chosen by
    /// the caller.
    /// </summary>
    Task SendFileDefaultRoomAsync(
        [NotNull]
        Func<Stream>
            streamFunction,
        [NotEmpty]
        string mediaType,
        DateTimeOffset timestamp,
        AsyncOptions<StreamProgress> asyncOptions);

    Task SendFileDefaultRoomAsync(
        [Absolute]
        Uri localFileUri,
        [NotEmpty]
        string mediaType,
        DateTimeOffset timestamp,
        AsyncOptions<StreamProgress> asyncOptions);

    Task SendMessageAsync(
        [NotNull]
        XSafeZoneMessage
            request,
        AsyncOptions asyncOptions);

    /// <summary>
    /// The returned IDisposable is the only handle this interface gives for the subscription, since
    /// it declares no separate unsubscribe method.
    /// </summary>
    IDisposable SubscribeChannelState(
        [NotNull]
        Action<XChannelState>
            action);

    Task TypingAsync(
        [NotNull]
        XSafeZoneMessageTyping
            request,
        AsyncOptions asyncOptions);

    Task ReadAsync(
        [NotNull]
        XSafeZoneMessageRead request,
        AsyncOptions asyncOptions);
    #endregion
}
