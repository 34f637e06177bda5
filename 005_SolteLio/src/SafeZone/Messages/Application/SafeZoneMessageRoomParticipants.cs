/*
 * Keeps a cache of the participants in one chat room, keyed by id, and publishes joined, removed
 * and typing notifications to subscribers. Participants enter the cache only through
 * GetOrAddParticipant. It is fed by a single server lookup in GetOrAddParticipantAsync or by paged
 * listing in RefreshParticipantsAsync. The On*Event methods only update entries already cached.
 * The current user, server ids and the "anonymous" local part resolve to three fixed participants
 * that are never cached. Both dictionaries are immutable and replaced through
 * ImmutableInterlocked, so concurrent writers never need a lock.
 */
using System;
using System.Collections.Generic;
using System.Collections.Immutable;
using System.Threading.Tasks;
using System.Reactive.Subjects;
using SolteLio.Annotations;
using SolteLio.Collections.Generic;
using SolteLio.Reactive.Subjects;
using SolteLio.SafeZone.Messages.Protocol;
using SolteLio.SafeZone.Messages.Service;
using SolteLio.Messaging;
using SolteLio.Messaging.Stanzas;
using SolteLio.Messaging.Stanzas.Errors;
using SolteLio.Threading.Tasks;
using PostSharp.Patterns.Diagnostics;

namespace SolteLio.SafeZone.Messages.Application {
	public class SafeZoneMessageRoomParticipants : DisposableObject {

		/// <summary>
		/// Typing events are always recorded, but a notification is raised only if the event is
		/// younger than this. For example, an event stamped 7 seconds before the current clock
		/// updates LastTyping and raises nothing.
		/// </summary>
		private static readonly TimeSpan MinTimeBetweenIncomingTypingEvents =
			TimeSpan.FromSeconds(5);

		private readonly SafeZoneMessageParticipant _anonymous;
		private readonly SafeZoneMessageParticipant _me;
		private readonly WeakSubject<ISafeZoneMessageParticipant> _participantJoined;
		private readonly WeakSubject<ISafeZoneMessageParticipant> _participantRemoved;
		private readonly WeakSubject<ISafeZoneMessageParticipant> _participantTyping;
		private readonly SafeZoneMessageParticipant _system;
		/// <summary>
		/// Holds the same instances as _participants, restricted to those that arrived with state
		/// "joined" or later received a join event.
		/// </summary>
		private ImmutableDictionary<XId, SafeZoneMessageParticipant> _activeParticipants;
		private ImmutableDictionary<XId, SafeZoneMessageParticipant> _participants;

		public SafeZoneMessageRoomParticipants(
			[CanBeNull] XServerId safeZoneId, [NotNull] XStringId roomId,
			[NotNull] XAccountId userId) {
			_anonymous = SafeZoneMessageParticipant.CreateAnonymous();
			_me = SafeZoneMessageParticipant.CreateMe();
			_participantJoined = new WeakSubject<ISafeZoneMessageParticipant>();
			_participantRemoved = new WeakSubject<ISafeZoneMessageParticipant>();
			_participantTyping = new WeakSubject<ISafeZoneMessageParticipant>();
			_system = SafeZoneMessageParticipant.CreateSystem();
			_activeParticipants = ImmutableDictionary.Create<XId, SafeZoneMessageParticipant>();
			_participants = ImmutableDictionary.Create<XId, SafeZoneMessageParticipant>();
			SafeZoneId = safeZoneId;
			RoomId = roomId;
			UserId = userId;
		}

		/// <summary>
		/// Each access reads whichever immutable dictionary is current, so enumeration sees a fixed
		/// snapshot even while other threads add or remove entries.
		/// </summary>
		public IEnumerable<ISafeZoneMessageParticipant> ActiveParticipants =>
			_activeParticipants.Values;

		public ISafeZoneMessageParticipant Anonymous => _anonymous;
		/// <summary>
		/// A null SafeZoneId selects the default room, which uses the separate DefaultRoom client
		/// calls that take no zone or room id.
		/// </summary>
		private bool IsDefaultRoom => (XId)SafeZoneId == null;
		public ISafeZoneMessageParticipant Me => _me;
		public IObservable<ISafeZoneMessageParticipant> ParticipantJoined =>
			_participantJoined.Subscriber;

		public IObservable<ISafeZoneMessageParticipant> ParticipantRemoved =>
			_participantRemoved.Subscriber;

		public IObservable<ISafeZoneMessageParticipant> ParticipantTyping =>
			_participantTyping.Subscriber;

		public XStringId RoomId { get; }
		public XServerId SafeZoneId { get; }
		public ISafeZoneMessageParticipant System => _system;
		public XAccountId UserId { get; }

		[Log]
		public Task EnsureParticipantAsync(
			[NotNull] ISafeZoneMessageClient client, [NotNull] XBareId id,
			AsyncOptions asyncOptions) {
			return GetOrAddParticipantAsync(client, id, asyncOptions);
		}

		/// <summary>
		/// The innermost using is disposed first, so cached participants go first and the fixed
		/// participants last. Each outer object is still disposed if an inner dispose throws.
		/// </summary>
		protected override void OnDisposing() {
			using (_me) {
				using (_system) {
					using (_anonymous) {
						using (_participantJoined) {
							using (_participantRemoved) {
								using (_participantTyping) {
									using (Disposable.ForEach(_participants.Values)){}
								}
							}
						}
					}
				}
			}
			base.OnDisposing();
		}

		/// <summary>
		/// When two threads race, GetOrAdd keeps exactly one instance and both callers return it.
		/// The joined notification fires only when TryAdd succeeds. An id already made active by
		/// OnJoinEvent therefore produces no second event.
		/// </summary>
		public ISafeZoneMessageParticipant GetOrAddParticipant(
			[NotNull] XSafeZoneMessageParticipant participant) {
			if (participant.Id == UserId) {
				return Me;
			}
			if (participant.Id.IsServer) {
				return System;
			}
			if (participant.Id.LocalPart == "anonymous") {
				return Anonymous;
			}
			var temp = new SafeZoneMessageParticipant(participant);
			var result =
				ImmutableInterlocked.GetOrAdd(ref _participants, participant.Id, temp);
			if (ReferenceEquals(temp, result)) {
				if (temp.State == "joined") {
					if (ImmutableInterlocked.TryAdd(ref _activeParticipants, temp.Id,
						temp)) {
						_participantJoined.OnNext(temp);
					}
				}
				return temp;
			}
			// The losing copy was never stored anywhere, so it is disposed here.
			temp.Dispose();
			return result;
		}

		[Log]
		public async Task<ISafeZoneMessageParticipant> GetOrAddParticipantAsync(
			[NotNull] ISafeZoneMessageClient client, [NotNull] XBareId id,
			AsyncOptions asyncOptions) {
			if (id == UserId) {
				return Me;
			}
			if (id.IsServer) {
				return System;
			}
			if (id.LocalPart == "anonymous") {
				return Anonymous;
			}
			// A miss falls through to the server. Two concurrent misses both query it, and
			// GetOrAddParticipant settles which result is kept.
			if (_participants.TryGetValue(id, out var result)) {
				return result;
			}
			try {
				XSafeZoneMessageParticipant participant;
				if (IsDefaultRoom) {
					participant = await client
						.GetParticipantDefaultRoomAsync((XAccountId)id, asyncOptions).
						ConfigureAwait(false);
					return GetOrAddParticipant(participant);
				}
				participant = await client
					.GetParticipantAsync(SafeZoneId, RoomId, (XAccountId)id, asyncOptions).
					ConfigureAwait(false);
				return GetOrAddParticipant(participant);
			}
			catch (XStanzaErrorException ex) {
				// The server no longer knows this id. A placeholder with state "purged" is cached
				// instead, so it never counts as active and later lookups are answered locally.
				// Any other stanza error propagates.
				if (ex.StanzaError.ConditionEquals(XStanzaErrors.ItemNotFound)) {
					return GetOrAddParticipant(new XSafeZoneMessageParticipant {
						SafeZoneId = SafeZoneId,
						RoomId = RoomId,
						Id = (XAccountId)id,
						State = "purged",
						Status = "offline"
					});
				}
				throw;
			}
		}

		/// <summary>
		/// Events for ids not yet cached are dropped without a server lookup, and the same applies
		/// to every On*Event method.
		/// </summary>
		public void OnFileEvent([NotNull] XBareId id, DateTimeOffset timestamp) {
			if (_participants.TryGetValue(id, out var participant)) {
				participant.LastActivity = timestamp;
			}
		}

		public void OnJoinEvent([NotNull] XBareId id, DateTimeOffset timestamp) {
			if (_participants.TryGetValue(id, out var participant)) {
				participant.LastActivity = timestamp;
				if (ImmutableInterlocked.TryAdd(ref _activeParticipants, id, participant)
				) {
					_participantJoined.OnNext(participant);
				}
			}
		}

		public void OnLeaveEvent([NotNull] XBareId id, DateTimeOffset timestamp) {
			if (_participants.TryGetValue(id, out var participant)) {
				participant.LastActivity = timestamp;
				// The out argument overwrites participant with the removed entry, which is the
				// same instance that was read from _participants.
				if (ImmutableInterlocked.TryRemove(ref _activeParticipants, id,
					out participant)) {
					_participantRemoved.OnNext(participant);
				}
			}
		}

		public void OnMessageEvent([NotNull] XBareId id, DateTimeOffset timestamp) {
			if (_participants.TryGetValue(id, out var participant)) {
				participant.LastActivity = timestamp;
				participant.LastMessage = timestamp;
			}
		}

		public void OnStatusEvent([NotNull] XBareId id, DateTimeOffset timestamp, string status) {
			if (_participants.TryGetValue(id, out var participant)) {
				participant.LastActivity = timestamp;
				participant.Status = status;
			}
		}

		public void OnTypingEvent([NotNull] XBareId id, DateTimeOffset timestamp) {
			if (_participants.TryGetValue(id, out var participant)) {
				participant.LastActivity = timestamp;
				participant.LastTyping = timestamp;
				if (timestamp + MinTimeBetweenIncomingTypingEvents > Time.UtcNow) {
					_participantTyping.OnNext(participant);
				}
			}
		}

		[Log]
		public async Task RefreshParticipantsAsync(
			[NotNull] ISafeZoneMessageClient client, AsyncOptions asyncOptions) {
			// Requests pages of 100, and each participant goes through GetOrAddParticipant, so
			// existing entries are left unchanged.
			var pageable = IsDefaultRoom ?
				client.GetParticipantsDefaultRoom(100) :
				client.GetParticipants(SafeZoneId, RoomId, 100);
			await Pageable.ForEachPageAsync(pageable, page => {
				foreach (var participant in page) {
					GetOrAddParticipant(participant);
				}
			}, asyncOptions).ConfigureAwait(false);
		}

		/// <summary>
		/// Returns the values of the dictionary current at call time. Participants added afterwards
		/// do not appear in it.
		/// </summary>
		public IEnumerable<ISafeZoneMessageParticipant> SnapshotParticipants() {
			return _participants.Values;
		}
	}
}
