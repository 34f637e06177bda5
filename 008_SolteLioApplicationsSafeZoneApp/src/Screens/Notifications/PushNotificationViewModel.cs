/*
 * Holds the inputs for one push notification row and the view model that turns them into display
 * text and button states. The constructor resolves the title, body and URL once, picking for each
 * the best match for the current language culture through GetLanguages and GetLanguageItem, with
 * localized fallbacks for a missing title or body. Check-in and chat properties are computed on
 * each read from the services' current state and from the notification's age against a two-hour
 * limit. The button handlers raise navigation requests or call the check-in service and the chat
 * action.
 */
using SolteLio.Applications.SafeZoneApp.Screens.Main;
using SolteLio.Applications.Services;
using SolteLio.Linq;
using SolteLio.Threading.Tasks;
using PostSharp.Patterns.Contracts;
using System;
using System.Collections.Generic;
using System.Linq;

namespace SolteLio.Applications.SafeZoneApp.Screens.Notifications
{
    /// <summary>
    /// Id and the push payload are required; type, chat action and alert service may be null, and a
    /// null type or alert service hides the chat button.
    /// </summary>
    [CancelAsync]
    public class PushNotificationViewModelSettings : SolteLio.Settings
    {
        public PushNotificationViewModelSettings(
            [NotEmpty] String id,
            DateTimeOffset timestamp,
            [NotNull] SafeZone.Notifications.Protocol.XSafeZoneNotificationPush notification,
            [Annotations.CanBeNull] String? type,
            [NotNull] Applications.Services.ICheckInService checkInService,
            [NotNull] SafeZoneApp.Services.ISafeZoneAppI18nService i18nService,
            [NotNull] Applications.Services.ICultureService cultureService,
            [Annotations.CanBeNull] Action? navigateToChatAction,
            [Annotations.CanBeNull] Applications.Services.IAlertService alertService,
            [NotNull] Applications.Services.IEventBrokerService eventBrokerService)
        {
            Id = id;
            Timestamp = timestamp;
            Notification = notification;
            Type = type;
            NavigateToChatAction = navigateToChatAction;
            CheckInService = checkInService;
            AlertService = alertService;
            I18nService = i18nService;
            CultureService = cultureService;
            EventBrokerService = eventBrokerService;
        }

        public Applications.Services.ICheckInService CheckInService { get; }
        public Applications.Services.IAlertService? AlertService { get; }
        public Applications.Services.ICultureService CultureService { get; }
        public SafeZoneApp.Services.ISafeZoneAppI18nService I18nService { get; }
        public String Id { get; }
        public SafeZone.Notifications.Protocol.XSafeZoneNotificationPush Notification { get; }
        public String? Type { get; }
        public DateTimeOffset Timestamp { get; }
        public Action? NavigateToChatAction { get; }
        public Applications.Services.IEventBrokerService EventBrokerService { get; }
    }

    [CancelAsync]
    public sealed class PushNotificationViewModel : global::SolteLio.UI.ViewModel
    {
        private readonly PushNotificationViewModelSettings _settings;
        /// <summary>
        /// One limit shared by the button text and the enabled check, measured from the
        /// notification timestamp.
        /// </summary>
        private static readonly TimeSpan CheckInExpiry = TimeSpan.FromHours(2);

        private static T? GetLanguageItem<T>(IEnumerable<String?>? languages, IEnumerable<T?>? languageItems, Func<T?, String?> toLanguageSelector)
        where T : class
        {
            // A null or empty item list gives null at once.
            if (languageItems is null || languageItems.IsEmpty())
            {
                return default;
            }

            // Intersect keeps the order of the items, not the order of the preferred languages:
            // with languages fr-CA, fr and items tagged fr then fr-CA, the result is fr.
            String? language = languageItems
                .Select(toLanguageSelector)
                .Intersect(languages)
                .FirstOrDefault();

            // Items with a null or empty language are the fallback when no tagged item matches.
            T? languageNeutral = languageItems.FirstOrDefault(x => String.IsNullOrEmpty(toLanguageSelector(x)));
            // When nothing matched, language is null and this finds the first item whose language
            // is null.
            T? languageSpecific = languageItems.FirstOrDefault(x => toLanguageSelector(x) == language);

            if (languageNeutral is null && languageSpecific is null)
            {
                return default;
            }

            T? languageItem = languageSpecific ?? languageNeutral;

            return languageItem;
        }

        private static IEnumerable<String?> GetLanguages(String? language)
        {
            // A null or empty name is returned as the only entry, so only items tagged the same
            // way can match it.
            if (String.IsNullOrEmpty(language))
            {
                yield return language;

                yield break;
            }

            System.Globalization.CultureInfo? culture = null;

            try
            {
                // An unrecognized name throws CultureNotFoundException, which is swallowed so that
                // the raw name becomes the only entry.
                culture = System.Globalization.CultureInfo.GetCultureInfo(language);
            }
            catch (System.Globalization.CultureNotFoundException) { }

            if (culture is null)
            {
                yield return language;

                yield break;
            }

            // A specific culture also yields its parent, so fr-CA gives fr-CA then fr, while a
            // neutral culture such as fr gives only fr.
            yield return culture.Name;

            if (!culture.IsNeutralCulture)
            {
                yield return culture.Parent.Name;
            }
        }

        [Preserve]
        public PushNotificationViewModel([NotNull] PushNotificationViewModelSettings settings) : base()
        {
            _settings = settings.AsSealed();

            SafeZone.Notifications.Protocol.XSafeZoneNotificationPush notification = settings.Notification;

            // All four check-in properties read CheckInService.State, so each one is linked to
            // that property.
            UIHelper.Link(_settings.CheckInService, x => nameof(x.State), nameof(CheckInButtonState));
            UIHelper.Link(_settings.CheckInService, x => nameof(x.State), nameof(IsCheckInButtonEnabled));
            UIHelper.Link(_settings.CheckInService, x => nameof(x.State), nameof(CheckInButtonText));
            UIHelper.Link(_settings.CheckInService, x => nameof(x.State), nameof(IsCheckInButtonAnimating));

            // Without an alert service the chat button is hidden regardless of state, so no link
            // is made.
            if (_settings.AlertService is not null)
            {
                UIHelper.Link(_settings.AlertService, x => nameof(x.State), nameof(IsChatButtonHidden));
            }

            //
            // Timestamp
            //

            {
                DateTimeOffset timestamp = settings.Timestamp;

                TimeLabelText = timestamp.LocalDateTime.ToStringCurrent("h:mm tt");
            }

            // GetLanguages is a lazy iterator, so each of the three lookups below runs it again.
            IEnumerable<String?> languages = GetLanguages(_settings.CultureService.LanguageCulture.Name);

            //
            // Body
            //
            {
                SafeZone.Notifications.Protocol.XSafeZoneNotificationBody? body = GetLanguageItem(languages, notification.Bodies, x => x.Language);

                BodyLabelText = body?.Text;

                // An empty body text counts as missing and falls back to the default alert
                // message.
                if (String.IsNullOrEmpty(BodyLabelText))
                {
                    BodyLabelText = _settings.I18nService.NotificationDefaultAlertViewMessage;
                }
            }

            //
            // Title
            //
            {
                SafeZone.Notifications.Protocol.XSafeZoneNotificationTitle? title = GetLanguageItem(languages, notification.Titles, x => x.Language);

                TitleLabelText = title?.Text;

                if (String.IsNullOrEmpty(TitleLabelText))
                {
                    TitleLabelText = _settings.I18nService.NotificationUntitled;
                }
            }

            //
            // Url
            //
            {
                SafeZone.Notifications.Protocol.XSafeZoneNotificationUrl? url = GetLanguageItem(languages, notification.Urls, x => x.Language);

                // Without a matching URL item, both the address and its label stay null, and
                // IsUrlHidden then reports true.
                Url = url?.Url;
                UrlLabelText = Url?.ToString();
            }
        }

        public String BodyLabelText { get; }

        public Main.CheckInButtonState CheckInButtonState
        {
            get
            {
                // Flags are tested in priority order, so a state carrying CheckedIn along with
                // another flag reports CheckedIn, and a state with none of the three reports
                // CheckedOut.
                if (_settings.CheckInService.State.HasFlag(SafeZone.CheckIns.Application.SafeZoneCheckInState.CheckedIn))
                {
                    return CheckInButtonState.CheckedIn;
                }
                else if (_settings.CheckInService.State.HasFlag(SafeZone.CheckIns.Application.SafeZoneCheckInState.CheckingIn))
                {
                    return CheckInButtonState.CheckingIn;
                }
                else if (_settings.CheckInService.State.HasFlag(SafeZone.CheckIns.Application.SafeZoneCheckInState.CheckingOut))
                {
                    return CheckInButtonState.CheckingOut;
                }

                return CheckInButtonState.CheckedOut;
            }
        }

        public String CheckInButtonText
        {
            get
            {
                TimeSpan elapsed = Time.UtcNow - _settings.Timestamp;

                // Expiry is tested before state, so a notification sent at 10:00 and read at 12:01
                // shows the expired text even when the user is checked in.
                if (elapsed > CheckInExpiry)
                {
                    return _settings.I18nService.CheckInButtonExpired;
                }

                switch (CheckInButtonState)
                {
                    case CheckInButtonState.CheckedIn:
                    case CheckInButtonState.Animating:
                        return _settings.I18nService.CheckInButtonCheckedIn;
                    default:
                        return _settings.I18nService.CheckInButton;
                }
            }
        }

        public String ChatButtonText => _settings.I18nService.NotificationOpenChatButton;

        public String Id => _settings.Id;

        /// <summary>
        /// Chat is only offered for type "message" with an alert service in the Active or Inactive
        /// state.
        /// </summary>
        public Boolean IsChatButtonHidden => _settings.AlertService is null
            || _settings.Type != "message"
            || (_settings.AlertService.State != Applications.Services.AlertServiceState.Active
            && _settings.AlertService.State != Applications.Services.AlertServiceState.Inactive);

        public Boolean IsCheckInButtonAnimating => _settings.CheckInService
            .State.HasFlag(SafeZone.CheckIns.Application.SafeZoneCheckInState.CheckingIn);

        public Boolean IsCheckInButtonEnabled
        {
            get
            {
                TimeSpan elapsed = Time.UtcNow - _settings.Timestamp;

                // This uses strict less-than while the text uses strict greater-than, so at
                // exactly two hours the button is disabled but its text is not yet the expired
                // one.
                return (_settings.CheckInService.State.HasFlag(SafeZone.CheckIns.Application.SafeZoneCheckInState.CheckedOut)
                    || _settings.CheckInService.State.HasFlag(SafeZone.CheckIns.Application.SafeZoneCheckInState.CheckingOut))
                    && elapsed < CheckInExpiry;
            }
        }

        /// <summary>
        /// The comparison is ordinal and case-sensitive, and a null action hides the button.
        /// </summary>
        public Boolean IsCheckInButtonHidden => _settings.Notification.Action != "checkin";

        public Boolean IsUrlHidden => Url is null;

        public String TimeLabelText { get; }

        public DateTimeOffset Timestamp => _settings.Timestamp;

        public String TimestampLabelText => Timestamp.ToStringCurrent("f");

        public String TitleLabelText { get; }

        private Uri? Url { get; }

        public String? UrlLabelText { get; }

        public void OnCheckInButtonPressed()
        {
            // Only the state is tested here; the two-hour limit is applied in
            // IsCheckInButtonEnabled, not in this handler.
            if (_settings.CheckInService.State.HasFlag(SafeZone.CheckIns.Application.SafeZoneCheckInState.CheckedOut)
                || _settings.CheckInService.State.HasFlag(SafeZone.CheckIns.Application.SafeZoneCheckInState.CheckingOut))
            {
                _settings.CheckInService.CheckIn();
            }
        }

        public void OnSelected()
        {
            // On the history screen this request is raised again by the list's view model.
            Navigate(new NotificationSelected(this));
        }

        public void OnUrlButtonPressed()
        {
            if (Url is not null)
            {
                Navigate(new NotificationUrlSelected(Url));
            }
        }

        public void OnChatButtonPressed()
        {
            // A null chat action makes this a no-op.
            _settings.NavigateToChatAction?.Invoke();
        }
    }
}
