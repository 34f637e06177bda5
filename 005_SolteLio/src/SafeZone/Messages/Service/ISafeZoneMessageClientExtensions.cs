using SolteLio.Messaging;
using SolteLio.SafeZone.Messages.Protocol;
using SolteLio.Threading.Tasks;
using System;
using System.IO;
using System.Threading.Tasks;
using SolteLio.Messaging.Modules.ResultSetManagement.Protocol;
using SolteLio.Collections.Generic;

namespace SolteLio.SafeZone.Messages.Service
{
    /// <summary>
    /// Extensions for the <see cref="ISafeZoneMessageClient"/> interface.
    /// </summary>
    public static class ISafeZoneMessageClientExtensions
    {
        #region Constants
        /// <summary>
        /// Default cap passed to Limit by GetParticipants and GetParticipantsDefaultRoom when the
        /// caller gives no maxPageCount. The GreaterThan(0) aspect on those parameters means an
        /// explicit value of zero or less is refused, so only this default or a positive number
        /// ever reaches Limit. Changing it changes how much every caller that omits the argument
        /// can pull from the server, without any change at the call sites.
        /// </summary>
        private const Int32 DefaultParticipantsMaxPageCount = 100;
        #endregion

        #region Methods

        #region Send File

        /// <summary>
        /// Sends a file to a safe zone.
        /// </summary>
        /// <param name="client">This <see cref="ISafeZoneMessageClient"/>.</param>
        /// <param name="safeZoneId">The <see cref="XServerId"/> of the safe zone.</param>
        /// <param name="roomId">The <see cref="XStringId"/> of the room name.</param>
        /// <param name="data">The file byte collection.</param>
        /// <param name="mediaType">The MIME of the file.</param>
        /// <param name="timestamp">The <see cref="DateTimeOffset"/> of the file.</param>
        /// <param name="asyncOptions">The <see cref="AsyncOptions{StreamProgress}"/>.</param>
        /// <returns>A <see cref="Task"/> to monitor the submission.</returns>
        public static Task SendFileAsync(
            [NotNull] this ISafeZoneMessageClient client,
            [NotNull] XServerId safeZoneId,
            [NotNull] XStringId roomId,
            [NotNull] Bytes data,
            [NotEmpty] String mediaType,
            DateTimeOffset timestamp,
            AsyncOptions<StreamProgress> asyncOptions) =>
            client.SendFileAsync(
                safeZoneId, roomId,
                () => data.CreateStream(),
                mediaType, timestamp,
                asyncOptions);

        /// <summary>
        /// Sends a file to a safe zone.
        /// </summary>
        /// <param name="client">This <see cref="ISafeZoneMessageClient"/>.</param>
        /// <param name="safeZoneId">The <see cref="XServerId"/> of the safe zone.</param>
        /// <param name="roomId">The <see cref="XStringId"/> of the room name.</param>
        /// <param name="data">The file data.</param>
        /// <param name="mediaType">The MIME of the file.</param>
        /// <param name="timestamp">The <see cref="DateTimeOffset"/> of the file.</param>
        /// <param name="asyncOptions">The <see cref="AsyncOptions{StreamProgress}"/>.</param>
        /// <returns>A <see cref="Task"/> to monitor the submission.</returns>
        public static Task SendFileAsync(
            [NotNull] this ISafeZoneMessageClient client,
            [NotNull] XServerId safeZoneId,
            [NotNull] XStringId roomId,
            [NotNull] Byte[] data,
            [NotEmpty] String mediaType,
            DateTimeOffset timestamp,
            AsyncOptions<StreamProgress> asyncOptions) =>
            client.SendFileAsync(
                safeZoneId, roomId,
                () => new MemoryStream(data),
                mediaType, timestamp,
                asyncOptions);
        #endregion

        #region Get Events

        #region Asynchronous

        /// <summary>
        /// Gets the events for a specified room.
        /// </summary>
        /// <param name="client">The <see cref="ISafeZoneMessageClient"/> to perform the operation.</param>
        /// <param name="safeZoneId">The safe zone id of the safe zone.</param>
        /// <param name="roomId">The room id of the room to load events for.</param>
        /// <param name="asyncOptions">The asynchronous options.</param>
        /// <returns>An asynchronous task for monitoring the loading of the events.</returns>
        public static Task<XSafeZoneMessageEvents> GetEventsAsync(
            [NotNull] this ISafeZoneMessageClient client,
            [NotNull] XServerId safeZoneId,
            [NotNull] XStringId roomId,
            AsyncOptions asyncOptions) =>
            client.GetEventsAsync(
                XSafeZoneMessageEvents.Build.Get(safeZoneId, roomId),
                asyncOptions);


        /// <summary>
        /// Gets the events for a specified room.
        /// </summary>
        /// <param name="client">The <see cref="ISafeZoneMessageClient"/> to perform the operation.</param>
        /// <param name="safeZoneId">The safe zone id of the safe zone.</param>
        /// <param name="roomId">The room id of the room to load events for.</param>
        /// <param name="start">The moment in time to load messages from.</param>
        /// <param name="end">The moment in time to stop loading messages from.</param>
        /// <param name="asyncOptions">The asynchronous options.</param>
        /// <returns>An asynchronous task for monitoring the loading of the events.</returns>
        public static Task<XSafeZoneMessageEvents> GetEventsAsync(
            [NotNull] this ISafeZoneMessageClient client,
            [NotNull] XServerId safeZoneId,
            [NotNull] XStringId roomId,
            DateTimeOffset? start,
            DateTimeOffset? end,
            AsyncOptions asyncOptions) =>
            client.GetEventsAsync(
                XSafeZoneMessageEvents.Build.Get(safeZoneId, roomId, start, end),
                asyncOptions);
        #endregion

        #region Synchronous        

        /// <summary>
        /// Gets the events for a specified room.
        /// </summary>
        /// <param name="client">The <see cref="ISafeZoneMessageClient"/> to perform the operation.</param>
        /// <param name="safeZoneId">The safe zone id of the safe zone.</param>
        /// <param name="roomId">The room id of the room to load events for.</param>
        /// <param name="asyncOptions">The asynchronous options.</param>
        /// <returns>An <see cref="IPageable{T}"/> reader that will pull the events.</returns>
        public static IPageable<XSafeZoneMessageEvent> GetEvents(
            [NotNull] this ISafeZoneMessageClient client,
            [NotNull] XServerId safeZoneId,
            [NotNull] XStringId roomId,
            AsyncOptions asyncOptions) =>
            client.GetEvents(
                XSafeZoneMessageEvents.Build.Get(safeZoneId, roomId));


        /// <summary>
        /// Gets the events for a specified room.
        /// </summary>
        /// <param name="client">The <see cref="ISafeZoneMessageClient"/> to perform the operation.</param>
        /// <param name="safeZoneId">The safe zone id of the safe zone.</param>
        /// <param name="roomId">The room id of the room to load events for.</param>
        /// <param name="start">The moment in time to load messages from.</param>
        /// <param name="end">The moment in time to stop loading messages from.</param>
        /// <param name="asyncOptions">The asynchronous options.</param>
        /// <returns>An <see cref="IPageable{T}"/> reader that will pull the events.</returns>
        public static IPageable<XSafeZoneMessageEvent> GetEvents(
            [NotNull] this ISafeZoneMessageClient client,
            [NotNull] XServerId safeZoneId,
            [NotNull] XStringId roomId,
            DateTimeOffset? start,
            DateTimeOffset? end,
            AsyncOptions asyncOptions) =>
            client.GetEvents(
                XSafeZoneMessageEvents.Build.Get(safeZoneId, roomId, start, end));

        #endregion

        #endregion

        #region Join Room

        /// <summary>
        /// Joins a room in a safe zone.
        /// </summary>
        /// <param name="client">This <see cref="ISafeZoneMessageClient"/>.</param>
        /// <param name="safeZoneId">The <see cref="XServerId"/> of the safe zone.</param>
        /// <param name="roomId">The <see cref="XStringId"/> of the room name.</param>
        /// <param name="asyncOptions">The <see cref="AsyncOptions"/> for the operation.</param>
        /// <returns>An asynchronous <see cref="Task"/> for monitoring the join progress.</returns>
        public static Task JoinAsync(
            [NotNull] this ISafeZoneMessageClient client,
            [NotNull] XServerId safeZoneId,
            [NotNull] XStringId roomId,
            AsyncOptions asyncOptions) =>
            client.JoinAsync(
                XSafeZoneMessageJoin.Build.Join(safeZoneId, roomId),
                asyncOptions);


        /// <summary>
        /// Joins the default room in a safe zone.
        /// </summary>
        /// <param name="client">This <see cref="ISafeZoneMessageClient"/>.</param>
        /// <param name="asyncOptions">The <see cref="AsyncOptions"/> for the operation.</param>
        /// <returns>An asynchronous <see cref="Task"/> for monitoring the join progress.</returns>
        public static Task JoinDefaultAsync(
            [NotNull] this ISafeZoneMessageClient client,
            AsyncOptions asyncOptions) =>
            client.JoinAsync(
                XSafeZoneMessageJoin.Build.Join(null, null),
                asyncOptions);
        #endregion

        #region Leave Room

        /// <summary>
        /// Leaves a room in a safe zone.
        /// </summary>
        /// <param name="client">This <see cref="ISafeZoneMessageClient"/>.</param>
        /// <param name="safeZoneId">The <see cref="XServerId"/> of the safe zone.</param>
        /// <param name="roomId">The <see cref="XStringId"/> of the room name.</param>
        /// <param name="asyncOptions">The <see cref="AsyncOptions"/> for the operation.</param>
        /// <returns>An asynchronous <see cref="Task"/> for monitoring the leave progress.</returns>
        public static Task LeaveAsync(
            [NotNull] this ISafeZoneMessageClient client,
            [NotNull] XServerId safeZoneId,
            [NotNull] XStringId roomId,
            AsyncOptions asyncOptions) =>
            client.LeaveAsync(
                XSafeZoneMessageLeave.Build.Leave(safeZoneId, roomId),
                asyncOptions);
        #endregion

        #region Get Participant

        /// <summary>
        /// Gets the participant from a room.
        /// </summary>
        /// <param name="client">This <see cref="ISafeZoneMessageClient"/>.</param>
        /// <param name="safeZoneId">The <see cref="XServerId"/> of the safe zone.</param>
        /// <param name="roomId">The <see cref="XStringId"/> of the room name.</param>
        /// <param name="participantId">The <see cref="XAccountId"/> of the participant.</param>
        /// <param name="asyncOptions">The <see cref="AsyncOptions"/> for the operation.</param>
        /// <returns>An asynchronous <see cref="Task"/> for monitoring the get progress.</returns>
        public static Task<XSafeZoneMessageParticipant> GetParticipantAsync(
            [NotNull] this ISafeZoneMessageClient client,
            [NotNull] XServerId safeZoneId,
            [NotNull] XStringId roomId,
            [NotNull] XAccountId participantId,
            AsyncOptions asyncOptions) =>
            client.GetParticipantAsync(
                XSafeZoneMessageParticipant.Build.Get(safeZoneId, roomId, participantId),
                asyncOptions);


        /// <summary>
        /// Gets the participant from a default room.
        /// </summary>
        /// <param name="client">This <see cref="ISafeZoneMessageClient"/>.</param>
        /// <param name="participantId">The <see cref="XAccountId"/> of the participant.</param>
        /// <param name="asyncOptions">The <see cref="AsyncOptions"/> for the operation.</param>
        /// <returns>An asynchronous <see cref="Task"/> for monitoring the get progress.</returns>
        public static Task<XSafeZoneMessageParticipant> GetParticipantDefaultRoomAsync(
            [NotNull] this ISafeZoneMessageClient client,
            [NotNull] XAccountId participantId,
            AsyncOptions asyncOptions) =>
            client.GetParticipantAsync(
                XSafeZoneMessageParticipant.Build.Get(null, null, participantId),
                asyncOptions);

        #endregion

        #region Get Participants

        /// <summary>
        /// Gets the participants from a room.
        /// </summary>
        /// <param name="client">This <see cref="ISafeZoneMessageClient"/>.</param>
        /// <param name="safeZoneId">The <see cref="XServerId"/> of the safe zone.</param>
        /// <param name="roomId">The <see cref="XStringId"/> of the room name.</param>
        /// <param name="maxPageCount">The maximum number of count for the request.</param>
        /// <returns>An <see cref="IPageable{T}"/> reader that will pull the resulting data.</returns>
        public static IPageable<XSafeZoneMessageParticipant> GetParticipants(
            [NotNull] this ISafeZoneMessageClient client,
            [NotNull] XServerId safeZoneId,
            [NotNull] XStringId roomId,
            [GreaterThan(0)] Int32 maxPageCount = DefaultParticipantsMaxPageCount) =>
            client.GetParticipants(XSafeZoneMessageParticipants.Build.Get(safeZoneId, roomId))
                  .Limit(maxPageCount);


        /// <summary>
        /// Gets the participants from the default room.
        /// </summary>
        /// <param name="client">This <see cref="ISafeZoneMessageClient"/>.</param>
        /// <param name="maxPageCount">The maximum number of count for the request.</param>
        /// <returns>An <see cref="IPageable{T}"/> reader that will pull the resulting data.</returns>
        public static IPageable<XSafeZoneMessageParticipant> GetParticipantsDefaultRoom(
            [NotNull] this ISafeZoneMessageClient client,
            [GreaterThan(0)] Int32 maxPageCount = DefaultParticipantsMaxPageCount) =>
            client.GetParticipants(XSafeZoneMessageParticipants.Build.Get(null, null))
                  .Limit(maxPageCount);
        #endregion

        #region Send Message

        /// <summary>
        /// Sends a message to a room in a safe zone.
        /// </summary>
        /// <param name="client">This <see cref="ISafeZoneMessageClient"/>.</param>
        /// <param name="safeZoneId">The <see cref="XServerId"/> of the safe zone.</param>
        /// <param name="roomId">The <see cref="XStringId"/> of the room name.</param>
        /// <param name="text">The text of the message.</param>
        /// <param name="asyncOptions">The <see cref="AsyncOptions"/> for the operation.</param>
        /// <returns>An asynchronous <see cref="Task"/> for monitoring the send progress.</returns>
        public static Task SendMessageAsync(
            [NotNull] this ISafeZoneMessageClient client,
            [NotNull] XServerId safeZoneId,
            [NotNull] XStringId roomId,
            [NotEmpty] String text,
            AsyncOptions asyncOptions) =>
            client.SendMessageAsync(
                XSafeZoneMessage.Build.Send(safeZoneId, roomId, text),
                asyncOptions);
        #endregion

        #region Check Access

        /// <summary>
        /// Checks access with a safe zone.
        /// </summary>
        /// <param name="client">This <see cref="ISafeZoneMessageClient"/>.</param>
        /// <param name="safeZoneId">The <see cref="XServerId"/> of the safe zone.</param>
        /// <param name="roomId">The <see cref="XStringId"/> of the room name.</param>
        /// <param name="asyncOptions">The <see cref="AsyncOptions"/> for the operation.</param>
        /// <returns>An asynchronous task that requests the room information.</returns>
        public static Task CheckAccessAsync(
            [NotNull] this ISafeZoneMessageClient client,
            [NotNull] XServerId safeZoneId,
            [NotNull] XStringId roomId,
            AsyncOptions asyncOptions) =>
            client.GetRoomAsync(
                XSafeZoneMessageRoom.Build.Get(safeZoneId, roomId),
                asyncOptions);
        #endregion

        #region Typing

        /// <summary>
        /// Notifies the participants in a room typing notification.
        /// </summary>
        /// <param name="client">This <see cref="ISafeZoneMessageClient"/>.</param>
        /// <param name="safeZoneId">The <see cref="XServerId"/> of the safe zone.</param>
        /// <param name="roomId">The <see cref="XStringId"/> of the room name.</param>
        /// <param name="asyncOptions">The <see cref="AsyncOptions"/> for the operation.</param>
        /// <returns>An asynchronous <see cref="Task"/> for monitoring the send progress.</returns>
        public static Task TypingAsync(
            [NotNull] this ISafeZoneMessageClient client,
            [NotNull] XServerId safeZoneId,
            [NotNull] XStringId roomId,
            AsyncOptions asyncOptions) =>
            client.TypingAsync(
                XSafeZoneMessageTyping.Build.Typing(safeZoneId, roomId),
                asyncOptions);
        #endregion

        #region Read Messages

        /// <summary>
        /// Reads the messages in a room.
        /// </summary>
        /// <param name="client">This <see cref="ISafeZoneMessageClient"/>.</param>
        /// <param name="safeZoneId">The <see cref="XServerId"/> of the safe zone.</param>
        /// <param name="roomId">The <see cref="XStringId"/> of the room name.</param>
        /// <param name="asyncOptions">The <see cref="AsyncOptions"/> for the operation.</param>
        /// <returns>An asynchronous <see cref="Task"/> for monitoring the send progress.</returns>
        public static Task ReadAsync(
            [NotNull] this ISafeZoneMessageClient client,
            [NotNull] XServerId safeZoneId,
            [NotNull] XStringId roomId,
            AsyncOptions asyncOptions) =>
            client.ReadAsync(
                new XSafeZoneMessageRead()
                {
                    SafeZoneId = safeZoneId,
                    RoomId = roomId
                }, asyncOptions);
        #endregion

        #endregion
    }
}
