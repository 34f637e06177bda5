using System;
using System.Xml.Linq;
using SolteLio.Messaging;
using SolteLio.Messaging.Modules.ResultSetManagement.Protocol;
using SolteLio.SafeZone.Messages.Protocol;
using SolteLio.Messaging.Stanzas;
using PostSharp.Patterns.Contracts;

namespace SolteLio.SafeZone.Messages.Service
{
    /// <summary>
    ///     Extension methods for converting a <see cref="XBuilder{TFragment}" /> into a <see cref="XFragment" /> with a
    ///     safe-zone message extension.
    /// </summary>
    public static class XBuilderExtensions
    {
        #region Event Messaging

        /// <summary>
        ///     Gets an <see cref="XSafeZoneMessageEvents" /> instance.
        /// </summary>
        public static XSafeZoneMessageEvents Get([NotNull] this XBuilder<XSafeZoneMessageEvents> builder,
            XServerId safeZoneId, XStringId roomId, DateTimeOffset? start = null,
            DateTimeOffset? end = null)
        {
            // The timestamps stay nullable and are passed through unchanged, so a null start or
            // end leaves that bound unset on the fragment.
            return new XSafeZoneMessageEvents {SafeZoneId = safeZoneId, RoomId = roomId, StartTimestamp = start, EndTimestamp = end};
        }

        /// <summary>
        ///     Gets an <see cref="XSafeZoneMessageEvents" /> instance in the form of a request.
        /// </summary>
        public static XQuery GetRequest([NotNull] this XBuilder<XSafeZoneMessageEvents> builder,
            XSafeZoneMessageEvents request, XId to = null, XId from = null)
        {
            // Reading room events is a get query, while join, leave, remove, send and typing are
            // built as set queries because they change room state.
            return XQuery.Build.GetRequest((XElement) request, to, from);
        }

        /// <summary>
        ///     Gets an <see cref="XSafeZoneMessageEvents" /> instance in the form of a request.
        /// </summary>
        public static XQuery GetRequest([NotNull] this XBuilder<XSafeZoneMessageEvents> builder,
            XServerId safeZoneId, XStringId roomId, DateTimeOffset? start, DateTimeOffset? end, XId to = null, XId from = null)
        {
            // This overload builds the fragment through the same Get builder, so it gives the same
            // request as building first and calling the overload that takes a fragment.
            return XQuery.Build.GetRequest((XElement) XSafeZoneMessageEvents.Build.Get(safeZoneId, roomId, start, end), to, from);
        }

        /// <summary>
        ///     Gets an <see cref="XSafeZoneMessageJoin" /> instance.
        /// </summary>
        public static XSafeZoneMessageJoin Join([NotNull] this XBuilder<XSafeZoneMessageJoin> builder, XServerId safeZoneId,
            XStringId roomId)
        {
            return new XSafeZoneMessageJoin {SafeZoneId = safeZoneId, RoomId = roomId};
        }

        /// <summary>
        ///     Gets an <see cref="XSafeZoneMessageJoin" /> instance in the form of a request.
        /// </summary>
        public static XQuery JoinRequest([NotNull] this XBuilder<XSafeZoneMessageJoin> builder,
            XSafeZoneMessageJoin join, XId to = null, XId from = null)
        {
            // A null to or from is passed on unchanged to XQuery, which decides how an unaddressed
            // query is handled.
            return XQuery.Build.SetRequest((XElement) join, to, from);
        }

        /// <summary>
        ///     Gets an <see cref="XSafeZoneMessageJoin" /> instance in the form of a request.
        /// </summary>
        public static XQuery JoinRequest([NotNull] this XBuilder<XSafeZoneMessageJoin> builder,
            XServerId safeZoneId, XStringId roomId, XId to = null, XId from = null)
        {
            return XQuery.Build.SetRequest((XElement) XSafeZoneMessageJoin.Build.Join(safeZoneId, roomId), to, from);
        }

        /// <summary>
        ///     Gets an <see cref="XSafeZoneMessageLeave" /> instance.
        /// </summary>
        public static XSafeZoneMessageLeave Leave([NotNull] this XBuilder<XSafeZoneMessageLeave> builder,
            XServerId safeZoneId, XStringId roomId)
        {
            return new XSafeZoneMessageLeave {SafeZoneId = safeZoneId, RoomId = roomId};
        }

        /// <summary>
        ///     Gets an <see cref="XSafeZoneMessageLeave" /> instance in the form of a request.
        /// </summary>
        public static XQuery LeaveRequest([NotNull] this XBuilder<XSafeZoneMessageLeave> builder,
            XSafeZoneMessageLeave leave, XId to = null, XId from = null)
        {
            return XQuery.Build.SetRequest((XElement) leave, to, from);
        }

        /// <summary>
        ///     Gets an <see cref="XSafeZoneMessageLeave" /> instance in the form of a request.
        /// </summary>
        public static XQuery LeaveRequest([NotNull] this XBuilder<XSafeZoneMessageLeave> builder,
            XServerId safeZoneId, XStringId roomId, XId to = null, XId from = null)
        {
            return XQuery.Build.SetRequest((XElement) XSafeZoneMessageLeave.Build.Leave(safeZoneId, roomId), to, from);
        }

        /// <summary>
        ///     Gets an <see cref="XSafeZoneMessageLeave" /> instance representing a participant being removed.
        /// </summary>
        public static XSafeZoneMessageLeave Remove([NotNull] this XBuilder<XSafeZoneMessageLeave> builder,
            XServerId safeZoneId, XStringId roomId, XAccountId participantId)
        {
            // This is the same leave fragment used for leaving, told apart only by the participant
            // being set, so a null participantId gives a plain leave.
            return new XSafeZoneMessageLeave {SafeZoneId = safeZoneId, RoomId = roomId, ParticipantId = participantId};
        }

        /// <summary>
        ///     Gets an <see cref="XSafeZoneMessageLeave" /> instance representing a participant being removed, in the form of a
        ///     request.
        /// </summary>
        public static XQuery RemoveRequest([NotNull] this XBuilder<XSafeZoneMessageLeave> builder,
            XServerId safeZoneId, XStringId roomId, XAccountId participantId, XId to = null, XId from = null)
        {
            // Remove has no overload that takes a ready fragment, so a removal request is always
            // built from the three IDs.
            return XQuery.Build.SetRequest((XElement) XSafeZoneMessageLeave.Build.Remove(safeZoneId, roomId, participantId), to, from);
        }

        /// <summary>
        ///     Gets an <see cref="XSafeZoneMessageParticipant" /> instance.
        /// </summary>
        public static XSafeZoneMessageParticipant Get(this XBuilder<XSafeZoneMessageParticipant> builder,
            XServerId safeZoneId, XStringId roomId, XAccountId participantId)
        {
            // Unlike the other builders, the participant and room builders take no NotNull
            // contract on the builder.
            return new XSafeZoneMessageParticipant {SafeZoneId = safeZoneId, RoomId = roomId, Id = participantId};
        }

        /// <summary>
        ///     Gets an <see cref="XSafeZoneMessageParticipant" /> instance in the form of a request.
        /// </summary>
        public static XQuery GetRequest(this XBuilder<XSafeZoneMessageParticipant> builder,
            XServerId safeZoneId, XStringId roomId, XAccountId participantId, XId to = null, XId from = null)
        {
            return XQuery.Build.GetRequest((XElement) XSafeZoneMessageParticipant.Build.Get(safeZoneId, roomId, participantId), to, from);
        }

        /// <summary>
        ///     Gets an <see cref="XSafeZoneMessageParticipants" /> instance.
        /// </summary>
        public static XSafeZoneMessageParticipants Get(this XBuilder<XSafeZoneMessageParticipants> builder,
            XServerId safeZoneId, XStringId roomId, XRsmSet set = null)
        {
            // The set argument is copied into the fragment, so paging passed here is carried on
            // the request.
            return new XSafeZoneMessageParticipants {SafeZoneId = safeZoneId, RoomId = roomId, RsmSet = set};
        }

        /// <summary>
        ///     Gets an <see cref="XSafeZoneMessageParticipants" /> instance in the form of a request.
        /// </summary>
        public static XQuery GetRequest(this XBuilder<XSafeZoneMessageParticipants> builder,
            XServerId safeZoneId, XStringId roomId, XRsmSet set, XId to = null, XId from = null)
        {
            return XQuery.Build.GetRequest((XElement) XSafeZoneMessageParticipants.Build.Get(safeZoneId, roomId, set), to, from);
        }

        /// <summary>
        ///     Gets an <see cref="XSafeZoneMessage" /> instance.
        /// </summary>
        public static XSafeZoneMessage Send([NotNull] this XBuilder<XSafeZoneMessage> builder, XServerId safeZoneId,
            XStringId roomId, string text)
        {
            // The timestamp is taken from Time.UtcNow when the fragment is built, not when it is
            // sent, so a fragment kept for later carries its build time.
            return new XSafeZoneMessage {SafeZoneId = safeZoneId, RoomId = roomId, Timestamp = Time.UtcNow, Text = text};
        }

        /// <summary>
        ///     Gets an <see cref="XSafeZoneMessage" /> instance in the form of a request.
        /// </summary>
        public static XQuery SendRequest([NotNull] this XBuilder<XSafeZoneMessage> builder, XSafeZoneMessage message)
        {
            // Send requests always pass null for both to and from, unlike the other request
            // builders, which let the caller address them.
            return XQuery.Build.SetRequest((XElement) message, null, null);
        }

        /// <summary>
        ///     Gets an <see cref="XSafeZoneMessage" /> instance in the form of a request.
        /// </summary>
        public static XQuery SendRequest([NotNull] this XBuilder<XSafeZoneMessage> builder, XServerId safeZoneId,
            XStringId roomId, string text)
        {
            return XQuery.Build.SetRequest((XElement) XSafeZoneMessage.Build.Send(safeZoneId, roomId, text), null, null);
        }

        /// <summary>
        ///     Gets an <see cref="XSafeZoneMessageRoom" /> instance.
        /// </summary>
        public static XSafeZoneMessageRoom Get(this XBuilder<XSafeZoneMessageRoom> builder,
            XServerId safeZoneId, XStringId roomId)
        {
            // The room fragment stores the room under Id, while the other fragments use RoomId.
            return new XSafeZoneMessageRoom {SafeZoneId = safeZoneId, Id = roomId};
        }

        /// <summary>
        ///     Gets an <see cref="XSafeZoneMessageRoom" /> instance in the form of a request.
        /// </summary>
        public static XQuery GetRequest(this XBuilder<XSafeZoneMessageRoom> builder,
            XServerId safeZoneId, XStringId roomId, XId to = null, XId from = null)
        {
            return XQuery.Build.GetRequest((XElement) XSafeZoneMessageRoom.Build.Get(safeZoneId, roomId), to, from);
        }

        /// <summary>
        ///     Gets an <see cref="XSafeZoneMessageTyping" /> instance.
        /// </summary>
        public static XSafeZoneMessageTyping Typing([NotNull] this XBuilder<XSafeZoneMessageTyping> builder,
            XServerId safeZoneId, XStringId roomId)
        {
            // As with Send, the typing timestamp is set at build time from Time.UtcNow.
            return new XSafeZoneMessageTyping {SafeZoneId = safeZoneId, RoomId = roomId, Timestamp = Time.UtcNow};
        }

        /// <summary>
        ///     Gets an <see cref="XSafeZoneMessageTyping" /> instance in the form of a request.
        /// </summary>
        public static XQuery TypingRequest([NotNull] this XBuilder<XSafeZoneMessageTyping> builder,
            XSafeZoneMessageTyping leave, XId to = null, XId from = null)
        {
            // The parameter is named leave but holds a typing fragment, and it is sent as a set
            // query like the other state changes.
            return XQuery.Build.SetRequest((XElement) leave, to, from);
        }

        /// <summary>
        ///     Gets an <see cref="XSafeZoneMessageTyping" /> instance in the form of a request.
        /// </summary>
        public static XQuery TypingRequest([NotNull] this XBuilder<XSafeZoneMessageTyping> builder,
            XServerId safeZoneId, XStringId roomId, XId to = null, XId from = null)
        {
            return XQuery.Build.SetRequest((XElement) XSafeZoneMessageTyping.Build.Typing(safeZoneId, roomId), to, from);
        }
        #endregion
    }
}
