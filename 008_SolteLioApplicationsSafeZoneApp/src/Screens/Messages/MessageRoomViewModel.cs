using System;
using System.Collections.Generic;
using System.Linq;
using SolteLio.Applications.Services;
using SolteLio.Applications.SafeZoneApp.Services;
using SolteLio.Diagnostics;
using SolteLio.Drawing;
using SolteLio.Reactive;
using SolteLio.Reactive.ObjectModel;
using SolteLio.SafeZone.Messages.Application;
using SolteLio.SafeZone.Messages.Protocol;
using SolteLio.Threading.Tasks;
using SolteLio.UI;
using PostSharp;

namespace SolteLio.Applications.SafeZoneApp.Screens.Messages
{
    /// <summary>
    /// The chat of the user's own room: the event history, who is present and who is typing, and
    /// sending text, photos and typing notices through the room the message service opens.
    /// </summary>
    [CancelAsync]
    public sealed class MessageRoomViewModel : ViewModel
    {
        /// <summary>
        /// A typing notice shows this long after the last one received; rooms send them at most
        /// every 3 seconds while someone types.
        /// </summary>
        private static readonly TimeSpan TypingTimeout = TimeSpan.FromSeconds(5);

        private readonly MessageRoomViewModelSettings _settings;
        private readonly ISafeZoneMessageRoom _room;
        private readonly Dictionary<ISafeZoneMessageParticipant, DateTimeOffset> _typing = new Dictionary<ISafeZoneMessageParticipant, DateTimeOffset>();
        private readonly List<ISafeZoneMessageEvent> _shownEvents = new List<ISafeZoneMessageEvent>();
        private Disposable _roomSubscriptions;

        [Preserve]
        public MessageRoomViewModel([NotNull] MessageRoomViewModelSettings settings)
        {
            _settings = settings.AsSealed();
            _room = _settings.MessageService.OpenMyRoom();

            UIHelper.Link(nameof(IsTypingNotificationVisible), nameof(TypingNotificationText));
            UIHelper.Link(nameof(PresenceIcon), nameof(ParticipantListMessageText));
        }

        public IRxReadOnlyObservableCollection<MessageEventViewModel> EventViewModels => EventViewModelsSource;

        public bool IsTypingNotificationVisible => TypingParticipants.Any();

        /// <summary>
        /// The presence text of the other participants: available when one is online, idle when
        /// one is present with another status, offline otherwise.
        /// </summary>
        public string ParticipantListMessageText => Presence switch
        {
            XSafeZoneMessageParticipantStatuses.Online => _settings.I18nService.ChatRespondersAvailable,
            XSafeZoneMessageParticipantStatuses.Offline => _settings.I18nService.ChatRespondersOffline,
            _ => _settings.I18nService.ChatRespondersIdle
        };

        public NImage PresenceIcon => Presence switch
        {
            XSafeZoneMessageParticipantStatuses.Online => _settings.ImageService.OnlinePresenceIcon,
            XSafeZoneMessageParticipantStatuses.Offline => _settings.ImageService.OfflinePresenceIcon,
            _ => _settings.ImageService.IdlePresenceIcon
        };

        /// <summary>
        /// The names of those typing, joined by the separator, followed by the singular or plural
        /// typing text.
        /// </summary>
        public string TypingNotificationText
        {
            get
            {
                var names = TypingParticipants.Select(x => _settings.I18nService.GetName(x)).ToArray();
                if (names.Length == 0)
                {
                    return string.Empty;
                }

                var message = names.Length > 1 ? _settings.I18nService.ChatAreTypingMessage : _settings.I18nService.ChatIsTypingMessage;
                return $"{string.Join(_settings.I18nService.ChatParticipantSeparator, names)} {message}";
            }
        }

        private RxObservableCollection<MessageEventViewModel> EventViewModelsSource { get; } = new RxObservableCollection<MessageEventViewModel>();

        private string Presence
        {
            get
            {
                var others = _room.ActiveParticipants.Where(x => !x.IsMe && !x.IsSystem).ToArray();
                if (others.Any(x => x.Status == XSafeZoneMessageParticipantStatuses.Online))
                {
                    return XSafeZoneMessageParticipantStatuses.Online;
                }

                return others.Any(x => x.Status != XSafeZoneMessageParticipantStatuses.Offline) ? null : XSafeZoneMessageParticipantStatuses.Offline;
            }
        }

        private IEnumerable<ISafeZoneMessageParticipant> TypingParticipants =>
            _typing.Where(x => Time.UtcNow - x.Value < TypingTimeout).Select(x => x.Key).ToArray();

        /// <summary>
        /// Calls the alert's phone number when the phone can call it.
        /// </summary>
        public void OnCallButtonPressed()
        {
            var number = _settings.AlertService.AlertSettings.PhoneNumber;
            if (_settings.TelephonyService.CanCallNumber(number))
            {
                _settings.TelephonyService.CallNumber(number);
            }
        }

        public void OnMessageEntered([NotNull] string text) => _room.QueueMessage(text);

        public void OnTypingStarted() => _room.QueueTyping();

        /// <summary>
        /// Shows the room's history, follows its events, participants and typing notices (on the
        /// main thread, where the views read the history; the room raises them on its own tasks),
        /// and joins the room.
        /// </summary>
        public void OnViewOpened()
        {
            _roomSubscriptions?.Dispose();
            _roomSubscriptions = new Disposable();
            _roomSubscriptions.Add(_room.EventsAdded.OnMain().Subscribe(OnEventsAdded));
            _roomSubscriptions.Add(_room.EventsRemoved.OnMain().Subscribe(OnEventsRemoved));
            _roomSubscriptions.Add(_room.ParticipantJoined.OnMain().Subscribe(_ => OnPropertyChanged(nameof(PresenceIcon))));
            _roomSubscriptions.Add(_room.ParticipantRemoved.OnMain().Subscribe(_ => OnPropertyChanged(nameof(PresenceIcon))));
            _roomSubscriptions.Add(_room.ParticipantTyping.OnMain().Subscribe(OnParticipantTyping));

            OnEventsAdded(_room.SnapshotEvents());
            OnPropertyChanged(nameof(PresenceIcon));

            _room.QueueJoin();
        }

        /// <summary>
        /// Stops following the room; the room itself stays open in the message service.
        /// </summary>
        public void OnViewClosed()
        {
            _roomSubscriptions?.Dispose();
            _roomSubscriptions = null;
        }

        public void QueueUploadPhoto([NotNull] string imagePath) => _room.QueueFile(new Uri(imagePath), "image/jpeg");

        protected override void OnDisposing()
        {
            _roomSubscriptions?.Dispose();

            using (EventViewModelsSource)
            using (EventViewModelsSource.ToArray().ForEach())
            { }

            base.OnDisposing();
        }

        /// <summary>
        /// Inserts each new shown event in event order; typing notices and events already shown
        /// are skipped, and a sender's message ends their typing notice.
        /// </summary>
        private void OnEventsAdded(IEnumerable<ISafeZoneMessageEvent> events)
        {
            foreach (var ev in events.Where(x => !x.Event.IsTyping))
            {
                // The shown events are kept beside their view models, in the same order.
                if (_shownEvents.Contains(ev))
                {
                    continue;
                }

                var index = _shownEvents.BinarySearch(ev, Comparer<ISafeZoneMessageEvent>.Create((x, y) => x.CompareTo(y)));
                index = index < 0 ? ~index : index + 1;

                _shownEvents.Insert(index, ev);
                EventViewModelsSource.Insert(index, new MessageEventViewModel(ev, _settings.I18nService));

                if (ev.Participant != null && _typing.Remove(ev.Participant))
                {
                    OnPropertyChanged(nameof(IsTypingNotificationVisible));
                }
            }

            OnPropertyChanged(nameof(PresenceIcon));
        }

        private void OnEventsRemoved(IEnumerable<ISafeZoneMessageEvent> events)
        {
            foreach (var ev in events)
            {
                var index = _shownEvents.IndexOf(ev);
                if (index >= 0)
                {
                    var viewModel = EventViewModelsSource[index];
                    _shownEvents.RemoveAt(index);
                    EventViewModelsSource.RemoveAt(index);
                    viewModel.Dispose();
                }
            }
        }

        /// <summary>
        /// Shows the notice for another participant, and refreshes it once it may have expired.
        /// </summary>
        private async void OnParticipantTyping(ISafeZoneMessageParticipant participant)
        {
            if (participant.IsMe)
            {
                return;
            }

            _typing[participant] = Time.UtcNow;
            OnPropertyChanged(nameof(IsTypingNotificationVisible));

            try
            {
                await System.Threading.Tasks.Task.Delay(TypingTimeout);
            }
            catch (Exception ex)
            {
                Tracer.For(this).With(ex).Error($"Typing notice delay failed.");
            }

            if (IsAlive)
            {
                OnPropertyChanged(nameof(IsTypingNotificationVisible));
            }
        }
    }
}
