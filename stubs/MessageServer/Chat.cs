// Stand-in for the apps' message server: the chat rooms (a user's own room, with the responders who join it) — join, leave, messages and the photos posted over HTTP become room events kept in memory (a photo's URL answers a GET with its bytes), typing is passed on; each event is published on the room's pubsub node to every session of the room's members, and a node resumed from a version gets the events after it (from the start when none), which is the room's history.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using System.Xml.Linq;
using SolteLio.Messaging;
using SolteLio.Messaging.Modules.PublishSubscribe.Protocol;
using SolteLio.Messaging.Modules.PublishSubscribe.Protocol.Events;
using SolteLio.Messaging.Stanzas;
using SolteLio.Messaging.Stanzas.Errors;
using SolteLio.SafeZone.Messages.Domain;
using SolteLio.SafeZone.Messages.Protocol;

namespace MessageServer
{
	public partial class MessageServer
	{
		public Chat Chat { get; internal set; }
	}

	public class Chat : IArea
	{
		public void Register (MessageServer server)
		{
			_server = server;
			server.Chat = this;
			server.Answer (XSafeZoneMessageJoin.XName, Join);
			server.Answer (XSafeZoneMessageLeave.XName, Leave);
			server.Answer (XSafeZoneMessage.XName, Message);
			server.Answer (XSafeZoneMessageTyping.XName, Typing);
			server.Answer (XSafeZoneMessageParticipants.XName, Participants);
			server.Answer (XSafeZoneMessageParticipant.XName, Participant);
			server.Answer (XPubsub.XName, Pubsub);
		}

		public class Room
		{
			public XServerId SafeZoneId { get; internal set; }
			public XStringId Id { get; internal set; }

			// The room's events in order (joins, leaves, messages: ParticipantId, Timestamp, Message.Text…); an event's pubsub version is its place in this list, from 1.
			public List<XSafeZoneMessageEvent> Events { get; } = new List<XSafeZoneMessageEvent> ();
			public Dictionary<XAccountId, XSafeZoneMessageParticipant> Participants { get; } = new Dictionary<XAccountId, XSafeZoneMessageParticipant> ();

			internal XStringId NodeId => SafeZoneMessagePubsub.CreateNodeId (Id);
			internal XServerId ServiceId => SafeZoneId ?? MessageServer.ServerId;

			// The owner of a user's room (its id is the account's) and every participant.
			internal IEnumerable<XAccountId> Members => ((XId) (string) Id).IsAccount ? Participants.Keys.Append ((XAccountId) (string) Id).Distinct () : Participants.Keys;
		}

		public IReadOnlyList<Room> Rooms {
			get { lock (_rooms) return _rooms.ToArray (); }
		}

		// Someone on the server's side (a responder) writes in a room, joining it first, as the app's own messages do.
		public void Post (XServerId safeZoneId, XStringId roomId, XAccountId participant, string text)
		{
			lock (_rooms) {
				var room = Open (safeZoneId, roomId);
				JoinRoom (room, participant);
				Keep (room, new XSafeZoneMessageEvent { Message = new XSafeZoneMessage { SafeZoneId = safeZoneId, RoomId = roomId, ParticipantId = participant, Text = text, Timestamp = DateTimeOffset.UtcNow } }, participant);
			}
		}

		// A photo posted to a room (api/safezone/messages/rooms/default/files: the user's own room; else api/safezones/ZONE/messages/rooms/ROOM/files)
		// becomes the room's file event, from the account whose token the request bears, with the app's timestamp and a URL to its bytes.
		public void Upload (string [] request, byte [] body)
		{
			string Header (string name) => request.FirstOrDefault (l => l.StartsWith (name + ":", StringComparison.OrdinalIgnoreCase))?.Substring (name.Length + 1).Trim ();
			var match = Regex.Match (request [0], @"^POST (/api/(safezone|safezones/(?<zone>[^/]+))/messages/rooms/(?<room>[^/]+)/files)\?timestamp=(?<time>[^ &]+) ");
			var account = _server.Accounts.AccountOf (Header ("Authorization")?.Replace ("Bearer ", "") ?? "");
			if (!match.Success || account == null)
				return;
			lock (_rooms) {
				var room = Open (match.Groups ["zone"].Success ? (XServerId) match.Groups ["zone"].Value : null, (XStringId) (match.Groups ["room"].Value == "default" ? account : match.Groups ["room"].Value));
				var url = new Uri ($"http://{Header ("Host")}{match.Groups [1].Value}/{_files.Count}");
				_files [url.AbsolutePath] = body;
				Keep (room, new XSafeZoneMessageEvent { File = new XSafeZoneMessageFile { SafeZoneId = room.SafeZoneId, RoomId = room.Id, ParticipantId = (XAccountId) account,
					Timestamp = DateTimeOffset.Parse (Uri.UnescapeDataString (match.Groups ["time"].Value)), Url = url, MediaType = Header ("Content-Type"), Size = body.Length } }, (XAccountId) account);
			}
		}

		// The bytes of a posted photo at this path (any query, such as the app's size, aside), or null.
		public byte [] Download (string path)
		{
			lock (_rooms)
				return _files.GetValueOrDefault (path.Split ('?') [0]);
		}

		XQuery Join (Session session, XQuery query)
		{
			var request = (XSafeZoneMessageJoin) query.RequestOrResponse;
			lock (_rooms)
				JoinRoom (Open (request.SafeZoneId, request.RoomId ?? (XStringId) (XId) session.Account ()), session.Account ());
			return query.ToResult ();
		}

		XQuery Leave (Session session, XQuery query)
		{
			var request = (XSafeZoneMessageLeave) query.RequestOrResponse;
			lock (_rooms) {
				var room = Find (request.SafeZoneId, request.RoomId);
				var account = request.ParticipantId ?? session.Account ();
				if (room == null || !room.Participants.TryGetValue (account, out var participant))
					return query.ToError (XStanzaErrors.ItemNotFound);
				participant.State = XSafeZoneMessageParticipantStates.Removed;
				participant.Status = XSafeZoneMessageParticipantStatuses.Offline;
				Keep (room, new XSafeZoneMessageEvent { Leave = new XSafeZoneMessageLeave { SafeZoneId = room.SafeZoneId, RoomId = room.Id, ParticipantId = account } }, account);
			}
			return query.ToResult ();
		}

		XQuery Message (Session session, XQuery query)
		{
			var message = (XSafeZoneMessage) new XElement (query.RequestOrResponse);
			message.ParticipantId = session.Account ();
			lock (_rooms)
				Keep (Open (message.SafeZoneId, message.RoomId), new XSafeZoneMessageEvent { Message = message }, session.Account ());
			return query.ToResult ();
		}

		// Typing is passed on to the room's members but not kept.
		XQuery Typing (Session session, XQuery query)
		{
			var typing = (XSafeZoneMessageTyping) new XElement (query.RequestOrResponse);
			typing.ParticipantId = session.Account ();
			lock (_rooms) {
				var room = Open (typing.SafeZoneId, typing.RoomId);
				Publish (room, Event (room, new XSafeZoneMessageEvent { Typing = typing }, session.Account ()), null);
			}
			return query.ToResult ();
		}

		XQuery Participants (Session session, XQuery query)
		{
			var request = (XSafeZoneMessageParticipants) query.RequestOrResponse;
			var participants = new XSafeZoneMessageParticipants { SafeZoneId = request.SafeZoneId, RoomId = request.RoomId };
			lock (_rooms) {
				var room = Find (request.SafeZoneId, request.RoomId ?? (XStringId) (XId) session.Account ());
				foreach (var participant in room?.Participants.Values ?? Enumerable.Empty<XSafeZoneMessageParticipant> ())
					participants.Add ((XSafeZoneMessageParticipant) new XElement (participant.Element));
			}
			return query.ToResult (participants.Element);
		}

		XQuery Participant (Session session, XQuery query)
		{
			var request = (XSafeZoneMessageParticipant) query.RequestOrResponse;
			lock (_rooms) {
				var room = Find (request.SafeZoneId, request.RoomId ?? (XStringId) (XId) session.Account ());
				if (room == null || request.Id == null || !room.Participants.TryGetValue (request.Id, out var participant))
					return query.ToError (XStanzaErrors.ItemNotFound);
				return query.ToResult (new XElement (participant.Element));
			}
		}

		// The pubsub side of the rooms: asked which nodes have events, the server names each room of the account (no version, so a new client reads from the start); resumed from a version, it sends the events after it.
		XQuery Pubsub (Session session, XQuery query)
		{
			var request = (XPubsub) query.RequestOrResponse;
			if (!request.IsResume)
				return query.ToResult (new XElement (XPubsub.XName));
			lock (_rooms) {
				if (request.Resume.NodeId == null) {
					foreach (var room in _rooms.Where (r => r.Members.Contains (session.Account ()))) {
						var resume = new XPubsubEventResume { NodeId = room.NodeId }.ToEvent ();
						resume.ServiceId = room.ServiceId;
						session.Push (resume.Element);
					}
				} else {
					var room = _rooms.FirstOrDefault (r => r.NodeId == request.Resume.NodeId && r.Members.Contains (session.Account ()));
					int.TryParse (request.Resume.Version, out var after);
					if (room != null && room.Events.Count > after) {
						var items = new XPubsubEventItems { NodeId = room.NodeId, Items = room.Events.Skip (after).Select ((ev, i) => Item (room, ev, after + i + 1)).ToArray () };
						var ev = new XPubsubEvent { Items = items, ServiceId = room.ServiceId, Version = room.Events.Count.ToString () };
						session.Push (ev.Element);
					}
				}
			}
			return query.ToResult ();
		}

		Room Find (XServerId safeZoneId, XStringId roomId) => _rooms.FirstOrDefault (r => r.SafeZoneId == safeZoneId && r.Id == roomId);

		Room Open (XServerId safeZoneId, XStringId roomId)
		{
			var room = Find (safeZoneId, roomId);
			if (room == null)
				_rooms.Add (room = new Room { SafeZoneId = safeZoneId, Id = roomId });
			return room;
		}

		void JoinRoom (Room room, XAccountId account)
		{
			if (room.Participants.TryGetValue (account, out var participant) && participant.State == XSafeZoneMessageParticipantStates.Joined)
				return;
			room.Participants [account] = new XSafeZoneMessageParticipant {
				SafeZoneId = room.SafeZoneId, RoomId = room.Id, Id = account, LastActivity = DateTimeOffset.UtcNow,
				State = XSafeZoneMessageParticipantStates.Joined, Status = XSafeZoneMessageParticipantStatuses.Online
			};
			Keep (room, new XSafeZoneMessageEvent { Join = new XSafeZoneMessageJoin { SafeZoneId = room.SafeZoneId, RoomId = room.Id, ParticipantId = account } }, account);
		}

		static XSafeZoneMessageEvent Event (Room room, XSafeZoneMessageEvent ev, XAccountId participant)
		{
			ev.SafeZoneId = room.SafeZoneId;
			ev.RoomId = room.Id;
			ev.ParticipantId = participant;
			ev.Timestamp = DateTimeOffset.UtcNow;
			return ev;
		}

		void Keep (Room room, XSafeZoneMessageEvent ev, XAccountId participant)
		{
			room.Events.Add (Event (room, ev, participant));
			Publish (room, ev, room.Events.Count);
		}

		static XPubsubEventItem Item (Room room, XSafeZoneMessageEvent ev, int? version) =>
			new XPubsubEventItem { Id = SafeZoneMessagePubsub.CreateItemId (ev), Payload = new XElement (ev.Element), Version = version?.ToString () };

		void Publish (Room room, XSafeZoneMessageEvent ev, int? version)
		{
			var published = Item (room, ev, version).ToEvent (room.NodeId, version?.ToString ());
			published.ServiceId = room.ServiceId;
			foreach (var member in room.Members)
				_server.Push (member, published.Element);
		}

		MessageServer _server;
		readonly List<Room> _rooms = new List<Room> ();
		readonly Dictionary<string, byte []> _files = new Dictionary<string, byte []> ();
	}
}
