/*
 * Builds the notification history screen. Refresh fetches the user's notifications, clears the day
 * sections and rebuilds them through OnAdd. OnAdd keeps one section per local calendar date,
 * newest first, and adds one push view model per notification id, forwarding its navigation
 * requests through this view model. The refreshing flag drives the activity animation and turns
 * away overlapping refreshes, and the empty-state flag is derived from it and from the sections'
 * contents.
 */
using SolteLio.Collections.Generic;
using SolteLio.Diagnostics;
using SolteLio.Linq;
using SolteLio.SafeZone.Notifications.Service;
using SolteLio.Threading.Tasks;
using PostSharp.Patterns.Contracts;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;

namespace SolteLio.Applications.SafeZoneApp.Screens.Notifications
{
    /// <summary>
    /// Bundles the five services the view model needs: the notification client supplies the data,
    /// and the other four are handed on to every push row it builds.
    /// </summary>
    [CancelAsync]
    public class HistoricalNotificationsViewModelSettings : SolteLio.Settings
    {
        [Preserve]
        public HistoricalNotificationsViewModelSettings(
            [NotNull] Applications.Services.INotificationClientService notificationClientService,
            [NotNull] Applications.Services.ICheckInService checkInService,
            [NotNull] SafeZoneApp.Services.ISafeZoneAppI18nService i18nService,
            [NotNull] Applications.Services.ICultureService cultureService,
            [NotNull] Applications.Services.IEventBrokerService eventBrokerService)
        {
            NotificationClientService = notificationClientService;
            CheckInService = checkInService;
            I18nService = i18nService;
            CultureService = cultureService;
            EventBrokerService = eventBrokerService;
        }

        public Applications.Services.INotificationClientService NotificationClientService { get; }
        public Applications.Services.ICheckInService CheckInService { get; }
        public SafeZoneApp.Services.ISafeZoneAppI18nService I18nService { get; }
        public Applications.Services.ICultureService CultureService { get; }
        public Applications.Services.IEventBrokerService EventBrokerService { get; }
    }

    [CancelAsync]
    public sealed class HistoricalNotificationsViewModel : UI.ViewModel
    {
        private readonly HistoricalNotificationsViewModelSettings _settings;
        private readonly Threading.InterlockedFlag _refreshing = new Threading.InterlockedFlag();

        [Preserve]
        public HistoricalNotificationsViewModel([NotNull] HistoricalNotificationsViewModelSettings settings) : base()
        {
            _settings = settings.AsSealed();

            UIHelper.Link(nameof(ShouldDisplayActivityAnimation), nameof(ShouldDisplayNoMessagesAvailable));

            // Refresh is async void, so the constructor returns before the fetch finishes; the
            // sections start empty and fill in once the awaited call completes.
            Refresh();
        }

        protected override void OnDisposing()
        {
            // The using statements dispose in reverse order: first the value returned by ForEach()
            // at the end of the empty block, then the collection itself, both before the base
            // class disposal.
            using (SectionViewModelsSource)
            using (SectionViewModelsSource.ForEach())
            { }

            base.OnDisposing();
        }

        public Reactive.ObjectModel.IRxReadOnlyObservableCollection<HistoricalNotificationsSectionViewModel> SectionViewModels => SectionViewModelsSource;
        private Reactive.ObjectModel.RxObservableCollection<HistoricalNotificationsSectionViewModel> SectionViewModelsSource { get; } = new Reactive.ObjectModel.RxObservableCollection<HistoricalNotificationsSectionViewModel>();
        public Boolean ShouldDisplayActivityAnimation => _refreshing;
        /// <summary>
        /// All() over an empty collection is true, so the empty-state message shows when no refresh
        /// is running and there are no sections or only empty ones.
        /// </summary>
        public Boolean ShouldDisplayNoMessagesAvailable => !ShouldDisplayActivityAnimation && SectionViewModelsSource.All(x => x.ViewModels.IsEmpty());

        private void OnAdd(IEnumerable<SafeZone.Notifications.Protocol.XSafeZoneNotification> notifications)
        {
            foreach (SafeZone.Notifications.Protocol.XSafeZoneNotification notification in notifications.Where(x => x.HasPush))
            {
                // A missing timestamp falls back to the current time, so such a notification lands
                // in today's section.
                var timestamp = notification.Timestamp ?? Time.UtcNow;
                var localTimestamp = timestamp.ToLocalTime();
                // Sections stay in descending date order, hence the reversed comparer; with
                // sections for the 5th and the 3rd, searching for the 4th gives a negative value
                // whose complement, 1, is the insert slot between them.
                var index = SectionViewModelsSource.BinarySearch(
                    localTimestamp.Date,
                    x => x.Date,
                    Comparer<DateTime>.Default.Reverse());

                if (index < 0)
                {
                    index = ~index;

                    Guard
                        .New(() => new HistoricalNotificationsSectionViewModel(localTimestamp.LocalDateTime.Date))
                        .Put(x => SectionViewModelsSource.Insert(index, x));
                }

                var viewModel = SectionViewModelsSource[index];

                // A notification whose id is already in that day's section is skipped, so repeated
                // ids in one response give a single row.
                if (!viewModel.ContainsViewModel((String)notification.Id))
                {
                    // Type, chat action and alert service are passed as default, so on this screen
                    // the chat button stays hidden and pressing it does nothing.
                    Guard
                        .New(() => new PushNotificationViewModel(
                            new PushNotificationViewModelSettings(
                                (String)notification.Id,
                                localTimestamp,
                                notification.Push,
                                default,
                                _settings.CheckInService,
                                _settings.I18nService,
                                _settings.CultureService,
                                default,
                                default,
                                _settings.EventBrokerService)))
                        .Do(x => x.OnNavigate<NotificationSelected>(args =>
                        {
                            base.Navigate(args);

                            return false;
                        }))
                        .Do(x => x.OnNavigate<NotificationUrlSelected>(args =>
                        {
                            base.Navigate(args);

                            return false;
                        }))
                        .Put(viewModel.AddViewModel);

                    UIHelper.OnPropertyChanged(nameof(ShouldDisplayNoMessagesAvailable));
                }
            }
        }

        public async void Refresh()
        {
            // When the flag is already set, the call returns before the try block, so its finally
            // does not reset the flag held by the running refresh.
            if (!_refreshing.TrySet())
            {
                return;
            }

            try
            {
                OnPropertyChanged(nameof(ShouldDisplayActivityAnimation));

                var notifications = await _settings.NotificationClientService.NotificationClient.GetMyNotificationsAsync();

                // The old sections are copied before Clear, and the value ForEach() returns for
                // that copy is disposed only after the new sections are built.
                using (SectionViewModelsSource.ToArray().ForEach())
                {
                    SectionViewModelsSource.Clear();

                    OnAdd(notifications.Notifications);
                }
            }
            catch (Exception e)
            {
                // Errors are logged and swallowed; a failed fetch throws before Clear, so the
                // existing sections stay on screen.
                Tracer
                    .For(this)
                    .With(e)
                    .Error(FormattableStringFactory.Create("Failed to get my notifications list."));
            }
            finally
            {
                _refreshing.Reset();

                OnPropertyChanged(nameof(ShouldDisplayActivityAnimation));
            }
        }
    }
}
