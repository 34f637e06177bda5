/*
 * Wraps one chat room event as display strings for the messages screen. It holds the event and the
 * localisation service from construction, and each property reads both again on every call, so
 * nothing is cached. The Text getter picks a sentence by event kind, the Timestamp getter formats
 * the event time, and Equals matches the wrapper back to an event.
 */
using System;
using System.Globalization;
using SolteLio.Applications.Services;
using SolteLio.Applications.SafeZoneApp.Services;
using SolteLio.SafeZone.GeoLocations;
using SolteLio.SafeZone.Messages.Application;
using SolteLio.UI;
using PostSharp;

namespace SolteLio.Applications.SafeZoneApp.Screens.Messages
{
    public class MessageEventViewModel : ViewModel
    {
        /// <summary>
        /// Source of every property value; set once in the constructor and never replaced.
        /// </summary>
        private readonly ISafeZoneMessageEvent _event;
        /// <summary>
        /// Supplies participant names and the fixed chat sentences used by Text and SenderName.
        /// </summary>
        private readonly ISafeZoneAppI18nService _i18nService;

        [Preserve]
        public MessageEventViewModel([NotNull] ISafeZoneMessageEvent ev, [NotNull] ISafeZoneAppI18nService i18nService)
        {
            _event = ev;
            _i18nService = i18nService;
        }

        public Uri ImageUri => _event.Event.File.Url;

        public bool IsImage => _event.Event.IsImage;

        public bool IsMessage => _event.Event.IsMessage;

        /// <summary>
        /// The display name comes from the localisation service, not from the participant object
        /// directly.
        /// </summary>
        public string SenderName => _i18nService.GetName(_event.Participant);

        public string Text
        {
            get
            {
                // Checks run in a fixed order (message, join, leave, alert state), so an event
                // that reports more than one kind gets the text of the first match.
                if (_event.Event.IsMessage)
                {
                    return _event.Event.Message.Text;
                }
                if (_event.Event.IsJoin)
                {
                    // The local user gets a fixed sentence, while anyone else gets a template
                    // filled with their name from GetName under the current culture.
                    if (_event.Participant.IsMe)
                    {
                        return _i18nService.ChatYouJoinedTheRoom;
                    }

                    return string.Format(CultureInfo.CurrentCulture, _i18nService.ChatSomeoneJoinedTheRoom,
                        _i18nService.GetName(_event.Participant));
                }
                if (_event.Event.IsLeave)
                {
                    if (_event.Participant.IsMe)
                    {
                        return _i18nService.ChatYouLeftTheRoom;
                    }

                    return string.Format(CultureInfo.CurrentCulture, _i18nService.ChatSomeoneLeftTheRoom,
                        _i18nService.GetName(_event.Participant));
                }

                if (_event.Event.IsAlertState)
                {
                    // Only these five lower-case state strings map to a sentence; matching is
                    // exact and case-sensitive.
                    switch (_event.Event.AlertState.State)
                    {
                        case "raised":
                            return _i18nService.ChatAlertRaised;
                        case "acknowledged":
                            return _i18nService.ChatAlertAcknowledged;
                        case "canceled":
                            return _i18nService.ChatAlertCanceled;
                        case "resolved":
                            return _i18nService.ChatAlertResolved;
                        case "restored":
                            return _i18nService.ChatAlertRestored;
                    }
                }

                return "TODO";
            }
        }

        public string Timestamp
        {
            get
            {
                // A missing timestamp shows as a single dash instead of a date.
                if (_event.Timestamp == null)
                {
                    return "-";
                }

                // The time is converted to local time and written as abbreviated month, unpadded
                // day, four-digit year, then hour, minutes and AM/PM marker.
                return Culture.Current($"{_event.Timestamp.Value.ToLocalTime():MMM d, yyyy h:mm tt}");
            }
        }

        /// <summary>
        /// Delegates to the wrapped event's own Equals, so the match depends on that event type's
        /// equality, not on this view model.
        /// </summary>
        public bool Equals(ISafeZoneMessageEvent ev)
        {
            return _event.Equals(ev);
        }
    }
}
