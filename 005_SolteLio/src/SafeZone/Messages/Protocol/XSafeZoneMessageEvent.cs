/*
 * Models one safe-zone event as an XML fragment named event in the safe-zone message namespace. It
 * carries identifying values (safe zone, room, participant, timestamp) and typed child payloads:
 * join, leave, message, read, room, status, typing, alert state, file and tags. Each typed
 * property reads and writes through the base class Get and Set helpers, and the Is* flags test for
 * a child element by its XName. ArgumentValidate checks the required identifiers for a given
 * context. ToMessage wraps the underlying Element in an XMessage stanza with a fresh XStringId,
 * optionally with a From address.
 */
namespace SolteLio.SafeZone.Messages.Protocol
{
    using SolteLio.Messaging;
    using SolteLio.Messaging.Modules.DataForms.Protocol;
    using SolteLio.Messaging.Modules.Tags.Protocol;
    using SolteLio.Messaging.Stanzas;
    using SolteLio.SafeZone.Messages.Service;
    using System;
    using System.Xml.Linq;


    public class XSafeZoneMessageEvent
        : XFragment<XSafeZoneMessageEvent>
    {
        public const string JName = "szmessage_event";
        /// <summary>
        /// Explicit conversion from a raw XElement delegates to the base Cast, so received XML can
        /// be viewed as an event with a plain cast.
        /// </summary>
        public static explicit operator XSafeZoneMessageEvent(XElement value)
            => Cast(value);

        //------------------------------------------------------------------------------
        public static readonly XName XName
            = XSafeZoneMessageNames.Namespace.GetName("event");

        //------------------------------------------------------------------------------
        public XSafeZoneMessageAlertState AlertState
        {
            // Child payloads use the type-only overloads Get<T>() and Set(value), while the
            // identifier properties further down pass an explicit XName.
            get => Get<XSafeZoneMessageAlertState>();
            set => Set(value);
        }

        //------------------------------------------------------------------------------
        public XSafeZoneMessageFile File
        {
            // File also drives IsImage, which is true only when a file child exists and its
            // MediaType contains "image/" ignoring case: "IMAGE/png" gives true, while
            // "application/pdf" or a null MediaType gives false.
            get => Get<XSafeZoneMessageFile>();
            set => Set(value);
        }

        //------------------------------------------------------------------------------
        public bool IsAlertState
            => HasElem(XSafeZoneMessageAlertState.XName);

        //------------------------------------------------------------------------------
        public bool IsFile
            => HasElem(XSafeZoneMessageFile.XName);

        //------------------------------------------------------------------------------
        public bool IsImage
            => IsFile ? File.MediaType?.Contains("image/", StringComparison.InvariantCultureIgnoreCase) ?? false : false;

        //------------------------------------------------------------------------------
        public bool IsJoin
            => HasElem(XSafeZoneMessageJoin.XName);

        //------------------------------------------------------------------------------
        public bool IsLeave
            => HasElem(XSafeZoneMessageLeave.XName);

        //------------------------------------------------------------------------------
        public bool IsMessage
            => HasElem(XSafeZoneMessage.XName);

        //------------------------------------------------------------------------------
        public bool IsRead
            => HasElem(XSafeZoneMessageRead.XName);

        //------------------------------------------------------------------------------
        public bool IsRoom
            => HasElem(XSafeZoneMessageRoom.XName);

        //------------------------------------------------------------------------------
        public bool IsStatus
            => HasElem(XSafeZoneMessageStatus.XName);

        //------------------------------------------------------------------------------
        public bool IsTyping
            => HasElem(XSafeZoneMessageTyping.XName);

        //------------------------------------------------------------------------------
        public XServerId SafeZoneId
        {
            // SafeZoneId, RoomId and ParticipantId are stored under unqualified names with no
            // namespace, unlike the event element itself, which uses the safe-zone message
            // namespace. All three are required by ArgumentValidate in every context.
            get => Get<XServerId>(SafeZoneIdName);
            set => Set<XServerId>(SafeZoneIdName, value);
        }
        private static readonly XName SafeZoneIdName
            = "safezone";

        //------------------------------------------------------------------------------
        public XStringId RoomId
        {
            get => Get<XStringId>(RoomIdName);
            set => Set<XStringId>(RoomIdName, value);
        }
        private static readonly XName RoomIdName
            = "room";

        //------------------------------------------------------------------------------
        public XBareId ParticipantId
        {
            get => Get<XBareId>(ParticipantIdName);
            set => Set<XBareId>(ParticipantIdName, value);
        }
        private static readonly XName ParticipantIdName
            = "participant";

        //------------------------------------------------------------------------------
        public DateTimeOffset? Timestamp
        {
            // Timestamp is nullable. A null value passes validation only in the two add-event
            // contexts checked in ArgumentValidate.
            get => Get<DateTimeOffset?>(TimestampName);
            set => Set<DateTimeOffset?>(TimestampName, value);
        }
        private static readonly XName TimestampName
            = "timestamp";

        //------------------------------------------------------------------------------
        public XSafeZoneMessageJoin Join
        {
            // Join, Leave, Message, Read, Room, Status and Typing pair with the Is* flags above,
            // which test presence by each payload's XName. Each flag is evaluated on its own.
            get => Get<XSafeZoneMessageJoin>();
            set => Set(value);
        }

        //------------------------------------------------------------------------------
        public XSafeZoneMessageLeave Leave
        {
            get => Get<XSafeZoneMessageLeave>();
            set => Set(value);
        }

        //------------------------------------------------------------------------------
        public XSafeZoneMessage Message
        {
            get => Get<XSafeZoneMessage>();
            set => Set(value);
        }

        //------------------------------------------------------------------------------
        public XSafeZoneMessageRead Read
        {
            get => Get<XSafeZoneMessageRead>();
            set => Set(value);
        }

        //------------------------------------------------------------------------------
        public XSafeZoneMessageRoom Room
        {
            get => Get<XSafeZoneMessageRoom>();
            set => Set(value);
        }

        //------------------------------------------------------------------------------
        public XSafeZoneMessageStatus Status
        {
            get => Get<XSafeZoneMessageStatus>();
            set => Set(value);
        }

        //------------------------------------------------------------------------------
        public XSafeZoneMessageTyping Typing
        {
            get => Get<XSafeZoneMessageTyping>();
            set => Set(value);
        }

        //------------------------------------------------------------------------------
        public XTags Tags
        {
            // Tags has no matching Is* flag and is not checked by ArgumentValidate.
            get => Get<XTags>();
            set => Set(value);
        }

        //------------------------------------------------------------------------------
        public override void ArgumentValidate(string context)
        {
            // The identifier checks run first and do not depend on context, so an event without a
            // safe zone, room or participant fails in every context.
            Argument.IsNotNull(SafeZoneId);
            Argument.IsNotNull(RoomId);
            Argument.IsNotNull(ParticipantId);

            // Uses exact, case-sensitive string comparison. For "Manager.AddEvent" and
            // "Storage.AddEvent" an event without a Timestamp passes. Any other context, including
            // null or "manager.addevent", requires the Timestamp.
            if (context != "Manager.AddEvent"
                    && context != "Storage.AddEvent")
                Argument.IsNotNull(Timestamp);
        }

        //------------------------------------------------------------------------------
        public XMessage ToMessage(XId to)
            => new XMessage {
                Id = new XStringId(),
                To = to,
                OtherElements = new XElement[] { Element }
            };

        //------------------------------------------------------------------------------
        public XMessage ToMessage(XId to, XId from)
            => new XMessage {
                Id = new XStringId(),
                To = to,
                From = from,
                OtherElements = new XElement[] { Element }
            };
    }
}
