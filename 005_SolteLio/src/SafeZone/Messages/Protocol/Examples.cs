using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using SolteLio.Annotations;
using SolteLio.Messaging;
using SolteLio.Messaging.Modules.Tags.Protocol;

namespace SolteLio.SafeZone.Messages.Protocol
{
	/// <summary>
	/// Extension methods that wrap a single event kind in a new XSafeZoneMessageEvent. The builder
	/// argument must be non-null and is used only to select the overload.
	/// </summary>
	public static class XBuilderExtensions
	{
		/// <summary>Create a new event for an associated file upload.</summary>
		/// <param name="builder">Initial event that will be created.</param>
		/// <param name="file">Associated file upload.</param>
		public static XSafeZoneMessageEvent File(
			[PostSharp.Patterns.Contracts.NotNull] this XBuilder<XSafeZoneMessageEvent> builder,
			XSafeZoneMessageFile @file)
		{
			// Only the file slot is filled; the other event kinds stay unset.
			return new XSafeZoneMessageEvent { File = file };
		}

		/// <summary>Create a new event for an associated join event.</summary>
		/// <param name="builder">Initial event that will be created.</param>
		/// <param name="join">Associated join event.</param>
		public static XSafeZoneMessageEvent Join(
			[PostSharp.Patterns.Contracts.NotNull] this XBuilder<XSafeZoneMessageEvent> builder,
			XSafeZoneMessageJoin join)
		{
			return new XSafeZoneMessageEvent { Join = join };
		}

		/// <summary>Create a new event for an associated leave event.</summary>
		/// <param name="builder">Initial event that will be created.</param>
		/// <param name="leave">Associated leave event.</param>
		public static XSafeZoneMessageEvent Leave(
			[PostSharp.Patterns.Contracts.NotNull] this XBuilder<XSafeZoneMessageEvent> builder,
			XSafeZoneMessageLeave leave)
		{
			return new XSafeZoneMessageEvent { Leave = leave };
		}

		/// <summary>Create a new event for an associated regular message.</summary>
		/// <param name="builder">Initial event that will be created.</param>
		/// <param name="message">Associated regular message.</param>
		public static XSafeZoneMessageEvent Message(
			[PostSharp.Patterns.Contracts.NotNull] this XBuilder<XSafeZoneMessageEvent> builder,
			XSafeZoneMessage message)
		{
			return new XSafeZoneMessageEvent { Message = message };
		}

		/// <summary>Create a new event for an associated typing event.</summary>
		/// <param name="builder">Initial event that will be created.</param>
		/// <param name="typing">Associated typing event.</param>
		public static XSafeZoneMessageEvent Typing(
			[PostSharp.Patterns.Contracts.NotNull] this XBuilder<XSafeZoneMessageEvent> builder,
			XSafeZoneMessageTyping typing)
		{
			return new XSafeZoneMessageEvent { Typing = typing };
		}

		/// <summary>
		/// Builds a tag in the "safezone_message" group under the key "subsystem", so callers only
		/// supply the value.
		/// </summary>
		public static Messaging.Modules.Tags.Protocol.XTag MessageSubsystemTag(
			this XBuilder<Messaging.Modules.Tags.Protocol.XTag> builder,
			string value)
		{
			return XFragment<Messaging.Modules.Tags.Protocol.XTag>.Build
				.Tag("safezone_message", "subsystem", value);
		}
	}

	public class XSafeZoneMessageEvents : XFragment<XSafeZoneMessageEvents>, IEnumerable<XSafeZoneMessageEvent>
	{
		/// <summary>
		/// ElementOrder lists the order of the child elements, with events first and the result set
		/// block after them, so a page of events serializes with its paging data last.
		/// </summary>
		[UsedImplicitly]
		private static readonly XName[] ElementOrder = { XSafeZoneMessageEvent.XName, Messaging.Modules.ResultSetManagement.Protocol.XRsmSet.XName };

		private static readonly XName EndTimestampName = "end";

		private static readonly XName RoomIdName = "room";

		private static readonly XName SafeZoneIdName = "safezone";

		private static readonly XName StartTimestampName = "start";

		/// <summary>Identifies an instance of this element.</summary>
		public static readonly XName XName = XSafeZoneMessageNames.Namespace.GetName("events");

		/// <summary>Identifies the latest timestamp in the response, to be used in subsequent queries to block for new data (only present for live queries).</summary>
		public DateTimeOffset? EndTimestamp
		{
			get => Get<DateTimeOffset?>(EndTimestampName);
			set => Set(EndTimestampName, value);
		}

		/// <summary>The events being sent.</summary>
		public IEnumerable<XSafeZoneMessageEvent> Events
		{
			get => GetAll<XSafeZoneMessageEvent>();
			set => Set(value);
		}

		/// <summary>The room groupchat being targeted. Sent by the server on events.</summary>
		public XStringId RoomId
		{
			get => Get<XStringId>(RoomIdName);
			set => Set(RoomIdName, value);
		}

		/// <summary>Result set management block.</summary>
		public Messaging.Modules.ResultSetManagement.Protocol.XRsmSet RsmSet
		{
			get => Get<Messaging.Modules.ResultSetManagement.Protocol.XRsmSet>();
			set => Set(value);
		}

		/// <summary>The safezone for the messages. Can be used by the client to explicitly target a safezone, or can be set by the server to identify where a message comes from.</summary>
		public XServerId SafeZoneId
		{
			get => Get<XServerId>(SafeZoneIdName);
			set => Set(SafeZoneIdName, value);
		}

		/// <summary>Identifies the earliest timestamp in the response, to be used in subsequent queries to paginate.</summary>
		public DateTimeOffset? StartTimestamp
		{
			get => Get<DateTimeOffset?>(StartTimestampName);
			set => Set(StartTimestampName, value);
		}

		public XSafeZoneMessageEvents() { }

		System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
		{
			return GetEnumerator();
		}

		/// <summary>Returns an enumerator that can iterate over the items in the collection.</summary>
		public IEnumerator<XSafeZoneMessageEvent> GetEnumerator()
		{
			// Enumerating this element enumerates its events, so a foreach goes straight over the
			// child events.
			return Events.GetEnumerator();
		}

		/// <summary>
		/// An explicit cast from XElement, which relies on the base class Cast.
		/// </summary>
		public static explicit operator XSafeZoneMessageEvents(XElement value)
		{
			return Cast(value);
		}
	}

	public class XSafeZoneMessageFile : XFragment<XSafeZoneMessageFile>
	{
		private static readonly XName MediaTypeName = "mime";

		private static readonly XName ParticipantIdName = "participant";

		private static readonly XName RoomIdName = "room";

		private static readonly XName SafeZoneIdName = "safezone";

		private static readonly XName SizeName = "size";

		private static readonly XName TimestampName = "timestamp";

		private static readonly XName UrlName = "url";

		/// <summary>Identifies an instance of this element.</summary>
		public static readonly XName XName = XSafeZoneMessageNames.Namespace.GetName("file");

		/// <summary>MIME type of the uploaded file.</summary>
		public string MediaType
		{
			get => Get<string>(MediaTypeName);
			set => Set(MediaTypeName, value);
		}

		/// <summary>The user ID the file was sent by.</summary>
		public XBareId ParticipantId
		{
			get => Get<XBareId>(ParticipantIdName);
			set => Set(ParticipantIdName, value);
		}

		/// <summary>The room groupchat being targeted.</summary>
		public XStringId RoomId
		{
			get => Get<XStringId>(RoomIdName);
			set => Set(RoomIdName, value);
		}

		/// <summary>The safezone for the messages.</summary>
		public XServerId SafeZoneId
		{
			get => Get<XServerId>(SafeZoneIdName);
			set => Set(SafeZoneIdName, value);
		}

		/// <summary>Size of the uploaded file in bytes.</summary>
		public long? Size
		{
			get => Get<long?>(SizeName);
			set => Set(SizeName, value);
		}

		/// <summary>Timestamp of when the file was posted.</summary>
		public DateTimeOffset? Timestamp
		{
			get => Get<DateTimeOffset?>(TimestampName);
			set => Set(TimestampName, value);
		}

		/// <summary>Unique URL of the file being shared.</summary>
		public Uri Url
		{
			// The getter reads the value as XUri, but it is exposed as Uri.
			get => Get<XUri>(UrlName);
			set => Set(UrlName, value);
		}

		/// <summary>
		/// Every field of a file event is required, and the context string is not used.
		/// </summary>
		public override void ArgumentValidate(string context)
		{
			Argument.IsNotNull(nameof(SafeZoneId), SafeZoneId);
			Argument.IsNotNull(nameof(RoomId), RoomId);
			Argument.IsNotNull(nameof(ParticipantId), ParticipantId);
			Argument.IsNotNull(nameof(Timestamp), Timestamp);
			// The URL must be absolute, not just present, so receivers can fetch the file without
			// a base address.
			Argument.IsAbsolute(nameof(Url), Url);
			// MediaType must be non-empty, not just non-null, so an empty mime attribute fails
			// validation.
			Argument.IsNotEmpty(nameof(MediaType), MediaType);
			// Size is required, but no range is checked here, so zero or negative values pass.
			Argument.IsNotNull(nameof(Size), Size);
		}

		public static explicit operator XSafeZoneMessageFile(XElement value)
		{
			return Cast(value);
		}
	}

	/// <summary>A notification that a participant has joined the room.</summary>
	public class XSafeZoneMessageJoin : XFragment<XSafeZoneMessageJoin>
	{
		private static readonly XName ParticipantIdName = "participant";

		private static readonly XName RoomIdName = "room";

		private static readonly XName SafeZoneIdName = "safezone";

		/// <summary>Identifies an instance of this element.</summary>
		public static readonly XName XName = XSafeZoneMessageNames.Namespace.GetName("join");

		/// <summary>The participant joining the room.</summary>
		public XBareId ParticipantId
		{
			get => Get<XBareId>(ParticipantIdName);
			set => Set(ParticipantIdName, value);
		}

		/// <summary>The room groupchat being targeted.</summary>
		public XStringId RoomId
		{
			get => Get<XStringId>(RoomIdName);
			set => Set(RoomIdName, value);
		}

		/// <summary>The safezone for the messages.</summary>
		public XServerId SafeZoneId
		{
			get => Get<XServerId>(SafeZoneIdName);
			set => Set(SafeZoneIdName, value);
		}

		/// <summary>
		/// A join needs SafeZoneId, RoomId and ParticipantId in every context.
		/// </summary>
		public override void ArgumentValidate(string context)
		{
			Argument.IsNotNull(nameof(SafeZoneId), SafeZoneId);
			Argument.IsNotNull(nameof(RoomId), RoomId);
			Argument.IsNotNull(nameof(ParticipantId), ParticipantId);
		}

		public static explicit operator XSafeZoneMessageJoin(XElement value)
		{
			return Cast(value);
		}
	}

	/// <summary>A notification that a participant has left the room.</summary>
	public class XSafeZoneMessageLeave : XFragment<XSafeZoneMessageLeave>
	{
		private static readonly XName ParticipantIdName = "participant";

		private static readonly XName RoomIdName = "room";

		private static readonly XName SafeZoneIdName = "safezone";

		/// <summary>Identifies an instance of this element.</summary>
		public static readonly XName XName = XSafeZoneMessageNames.Namespace.GetName("leave");

		/// <summary>The participant leaving the room.</summary>
		public XAccountId ParticipantId
		{
			get => Get<XAccountId>(ParticipantIdName);
			set => Set(ParticipantIdName, value);
		}

		/// <summary>The room groupchat being targeted.</summary>
		public XStringId RoomId
		{
			get => Get<XStringId>(RoomIdName);
			set => Set(RoomIdName, value);
		}

		/// <summary>The safezone for the messages.</summary>
		public XServerId SafeZoneId
		{
			get => Get<XServerId>(SafeZoneIdName);
			set => Set(SafeZoneIdName, value);
		}

		public override void ArgumentValidate(string context)
		{
			Argument.IsNotNull(nameof(SafeZoneId), SafeZoneId);
			Argument.IsNotNull(nameof(RoomId), RoomId);
			// ParticipantId is required only when the context is exactly "Event"; in any other
			// context a leave may omit it and still pass validation.
			if (context == "Event")
				Argument.IsNotNull(nameof(ParticipantId), ParticipantId);
		}

		public static explicit operator XSafeZoneMessageLeave(XElement value)
		{
			return Cast(value);
		}
	}

	/// <summary>
	/// XML namespace shared by every element in this file except the room summary names.
	/// </summary>
	public static class XSafeZoneMessageNames
	{
		public static readonly XNamespace Namespace = "urn:soltelio:x:safezone:messages";
	}

	public class XSafeZoneMessageParticipants : XFragment<XSafeZoneMessageParticipants>, IEnumerable<XSafeZoneMessageParticipant>
	{
		/// <summary>
		/// Participants come first, then the result set block, then the tags.
		/// </summary>
		[UsedImplicitly]
		private static readonly XName[] ElementOrder = { XSafeZoneMessageParticipant.XName, Messaging.Modules.ResultSetManagement.Protocol.XRsmSet.XName, Messaging.Modules.Tags.Protocol.XTags.XName };

		private static readonly XName RoomIdName = "room";

		private static readonly XName SafeZoneIdName = "safezone";

		/// <summary>Identifies an instance of this element.</summary>
		public static readonly XName XName = XSafeZoneMessageNames.Namespace.GetName("participants");

		/// <summary>The participants being sent.</summary>
		public IEnumerable<XSafeZoneMessageParticipant> Participants
		{
			get => GetAll<XSafeZoneMessageParticipant>();
			set => Set(value);
		}

		/// <summary>The room groupchat being targeted.</summary>
		public XStringId RoomId
		{
			get => Get<XStringId>(RoomIdName);
			set => Set(RoomIdName, value);
		}

		/// <summary>Result set management block.</summary>
		public Messaging.Modules.ResultSetManagement.Protocol.XRsmSet RsmSet
		{
			get => Get<Messaging.Modules.ResultSetManagement.Protocol.XRsmSet>();
			set => Set(value);
		}

		/// <summary>The safezone for the messages.</summary>
		public XServerId SafeZoneId
		{
			get => Get<XServerId>(SafeZoneIdName);
			set => Set(SafeZoneIdName, value);
		}

		/// <summary>Arbitrary key-value data the client wants to attach and persist.</summary>
		public Messaging.Modules.Tags.Protocol.XTags Tags
		{
			get => Get<Messaging.Modules.Tags.Protocol.XTags>();
			set => Set(value);
		}

		/// <summary>Utility to add a single participant after any existing ones.</summary>
		/// <param name="value">Participant to add.</param>
		public void Add(XSafeZoneMessageParticipant value)
		{
			// A null participant is ignored rather than rejected, so callers can pass optional
			// values without checking them first.
			if (value == null)
				return;

			// New participants go directly after the last existing participant element, so the
			// order given by ElementOrder is kept, with participants ahead of the result set and
			// tags.
			var previous = Participants.LastOrDefault();
			if (previous != null)
				previous.Element.AddAfterSelf(value.Element);
			else
				Participants = new[] { value };
		}

		public override void ArgumentValidate(string context)
		{
			// Storage.AddRoom skips both id checks, because a participant list nested in a new
			// room has no ids yet; every other context requires them.
			if (context != "Storage.AddRoom")
			{
				Argument.IsNotNull(nameof(SafeZoneId), SafeZoneId);
				Argument.IsNotNull(nameof(RoomId), RoomId);
			}
		}

		System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
		{
			return GetEnumerator();
		}

		/// <summary>Returns an enumerator that can iterate over the items in the collection.</summary>
		public IEnumerator<XSafeZoneMessageParticipant> GetEnumerator()
		{
			// Enumerating this element enumerates its participants.
			return Participants.GetEnumerator();
		}

		public static explicit operator XSafeZoneMessageParticipants(XElement value)
		{
			return Cast(value);
		}
	}

	/// <summary>
	///  A notification that a specific message has been read/displayed to the user by a participant in the room.
	/// </summary>
	public class XSafeZoneMessageRead : XFragment<XSafeZoneMessageRead>
	{
		/// <summary>Identifies an instance of this element.</summary>
		public static readonly XName XName = XSafeZoneMessageNames.Namespace.GetName("read");

		private static readonly XName ParticipantIdName = "participant";

		private static readonly XName RoomIdName = "room";

		private static readonly XName SafeZoneIdName = "safezone";

		private static readonly XName TimestampName = "timestamp";

		private static readonly XName VersionName = "ver";

		/// <summary>The participant claiming to have read the message.</summary>
		public XBareId ParticipantId
		{
			get => Get<XBareId>(ParticipantIdName);
			set => Set(ParticipantIdName, value);
		}

		/// <summary>The room targeted.</summary>
		public XStringId RoomId
		{
			get => Get<XStringId>(RoomIdName);
			set => Set(RoomIdName, value);
		}

		/// <summary>The safezone for the messages.</summary>
		public XServerId SafeZoneId
		{
			get => Get<XServerId>(SafeZoneIdName);
			set => Set(SafeZoneIdName, value);
		}

		/// <summary>The optional timestamp the client intends the message to be considered as 'read' by.</summary>
		public DateTimeOffset? Timestamp
		{
			get => Get<DateTimeOffset?>(TimestampName);
			set => Set(TimestampName, value);
		}

		/// <summary>Opaque server identifier for this message, as implied/provided by the client based on the server id of the related message.</summary>
		public string Version
		{
			get => Get<string>(VersionName);
			set => Set(VersionName, value);
		}

		/// <summary>
		/// SafeZoneId, RoomId, ParticipantId and Version are required; Timestamp is optional.
		/// </summary>
		public override void ArgumentValidate(string context)
		{
			Argument.IsNotNull(nameof(SafeZoneId), SafeZoneId);
			Argument.IsNotNull(nameof(RoomId), RoomId);
			Argument.IsNotNull(nameof(ParticipantId), ParticipantId);
			// Version must be non-empty because it names which message was read; Timestamp is
			// optional and is not checked.
			Argument.IsNotEmpty(nameof(Version), Version);
		}

		public static explicit operator XSafeZoneMessageRead(XElement value)
		{
			return Cast(value);
		}
	}

	public class XSafeZoneMessageRoom : XFragment<XSafeZoneMessageRoom>
	{
		/// <summary>
		/// JName is a separate string name for the room, alongside the XName element name.
		/// </summary>
		public const string JName = "szmessage_room";

		private static readonly XName AnonymousExpiryTimeName = "anonymous-expiry";

		private static readonly XName CreatedName = "created";

		private static readonly XName IdName = "id";

		private static readonly XName OwnerIdName = "owner";

		private static readonly XName SafeZoneIdName = "safezone";

		private static readonly XName DisablePubsubEventsName = "disable-pubsub-events";

		/// <summary>Identifies an instance of this element.</summary>
		public static readonly XName XName = XSafeZoneMessageNames.Namespace.GetName("room");

		/// <summary>The safezone the room belongs to.</summary>
		public XServerId SafeZoneId
		{
			get => Get<XServerId>(SafeZoneIdName);
			set => Set(SafeZoneIdName, value);
		}

		/// <summary>The identifier of the room.</summary>
		public XStringId Id
		{
			get => Get<XStringId>(IdName);
			set => Set(IdName, value);
		}

		/// <summary>The user who created and owns the room.</summary>
		public XBareId OwnerId
		{
			get => Get<XBareId>(OwnerIdName);
			set => Set(OwnerIdName, value);
		}

		/// <summary>The initial participants of the room.</summary>
		public XSafeZoneMessageParticipants Participants
		{
			get => Get<XSafeZoneMessageParticipants>();
			set => Set(value);
		}

		/// <summary>For anonymous rooms, the time when the room and its content will be deleted.</summary>
		public DateTimeOffset? AnonymousExpiryTime
		{
			get => Get<DateTimeOffset?>(AnonymousExpiryTimeName);
			set => Set(AnonymousExpiryTimeName, value);
		}

		/// <summary>Server timestamp of when the room was created.</summary>
		public DateTimeOffset? Created
		{
			get => Get<DateTimeOffset?>(CreatedName);
			set => Set(CreatedName, value);
		}

		/// <summary>Arbitrary key-value data the client wants to attach and persist.</summary>
		public Messaging.Modules.Tags.Protocol.XTags Tags
		{
			get => Get<Messaging.Modules.Tags.Protocol.XTags>();
			set => Set(value);
		}

		/// <summary>Whether pubsub events for the room are disabled.</summary>
		public bool? DisablePubsubEvents
		{
			get => Get<bool?>(DisablePubsubEventsName);
			set => Set(DisablePubsubEventsName, value);
		}

		/// <summary>
		/// AnonymousExpiryTime, Created, Tags and DisablePubsubEvents are optional and are not
		/// checked.
		/// </summary>
		public override void ArgumentValidate(string context)
		{
			Argument.IsNotNull(nameof(SafeZoneId), SafeZoneId);
			Argument.IsNotNull(nameof(Id), Id);
			Argument.IsNotNull(nameof(OwnerId), OwnerId);
			// Participants are validated with the same context string this room got, so a room
			// validated under "Storage.AddRoom" also lets its participants leave out their ids.
			Argument.IsValid(context, "Participants", Participants);
		}

		public static explicit operator XSafeZoneMessageRoom(XElement value)
		{
			return Cast(value);
		}
	}

	public class XSafeZoneMessageRoomSummary : XFragment<XSafeZoneMessageRoomSummary>
	{
		private static readonly XName TimestampName = "timestamp";

		/// <summary>
		/// The summary's Id is stored under the "room" attribute, not "id" as in
		/// XSafeZoneMessageRoom.
		/// </summary>
		private static readonly XName IdName = "room";

		private static readonly XName SafeZoneIdName = "safezone";

		/// <summary>Identifies an instance of this element.</summary>
		public static readonly XName XName = XSafeZoneMessageNames.Namespace.GetName("room-summary");

		/// <summary>The timestamp of the last message received in the room.</summary>
		public DateTimeOffset? Timestamp
		{
			get => Get<DateTimeOffset?>(TimestampName);
			set => Set(TimestampName, value);
		}

		/// <summary>Unique id of the room being summarized.</summary>
		public XStringId Id
		{
			get => Get<XStringId>(IdName);
			set => Set(IdName, value);
		}

		/// <summary>The safezone the room is in.</summary>
		public XServerId SafeZoneId
		{
			get => Get<XServerId>(SafeZoneIdName);
			set => Set(SafeZoneIdName, value);
		}

		/// <summary>
		/// Only SafeZoneId is required; the room id and the timestamp may be missing from a
		/// summary.
		/// </summary>
		public override void ArgumentValidate(string context)
		{
			Argument.IsNotNull(nameof(SafeZoneId), SafeZoneId);
		}

		public static explicit operator XSafeZoneMessageRoomSummary(XElement value)
		{
			return Cast(value);
		}
	}

	/// <summary>
	/// A separate namespace kept for room summaries; the summary element itself still gets its name
	/// from XSafeZoneMessageNames.
	/// </summary>
	public static class XSafeZoneMessageRoomSummaryNames
	{
		public static readonly XNamespace Namespace = "urn:soltelio:x:safezone:room-summary";
	}

	public class XSafeZoneMessageStatus : XFragment<XSafeZoneMessageStatus>
	{
		private static readonly XName ParticipantIdName = "participant";

		private static readonly XName RoomIdName = "room";

		private static readonly XName SafeZoneIdName = "safezone";

		private static readonly XName StatusName = "status";

		/// <summary>Identifies an instance of this element.</summary>
		public static readonly XName XName = XSafeZoneMessageNames.Namespace.GetName("status");

		/// <summary>The participant for whom the status applies.</summary>
		public XBareId ParticipantId
		{
			get => Get<XBareId>(ParticipantIdName);
			set => Set(ParticipantIdName, value);
		}

		/// <summary>The room being targeted.</summary>
		public string RoomId
		{
			get => Get<string>(RoomIdName);
			set => Set(RoomIdName, value);
		}

		/// <summary>The safezone for the messages.</summary>
		public XServerId SafeZoneId
		{
			get => Get<XServerId>(SafeZoneIdName);
			set => Set(SafeZoneIdName, value);
		}

		/// <summary>The status the participant claims to have.</summary>
		public string Status
		{
			get => Get<string>(StatusName);
			set => Set(StatusName, value);
		}

		/// <summary>
		/// SafeZoneId, RoomId, ParticipantId and Status are all required, and RoomId and Status
		/// must also be non-empty.
		/// </summary>
		public override void ArgumentValidate(string context)
		{
			Argument.IsNotNull(nameof(SafeZoneId), SafeZoneId);
			Argument.IsNotEmpty(nameof(RoomId), RoomId);
			Argument.IsNotNull(nameof(ParticipantId), ParticipantId);
			Argument.IsNotEmpty(nameof(Status), Status);
		}

		public static explicit operator XSafeZoneMessageStatus(XElement value)
		{
			return Cast(value);
		}
	}
}
