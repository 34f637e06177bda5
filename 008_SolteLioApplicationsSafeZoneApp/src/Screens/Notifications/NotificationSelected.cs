/*
 * Carries the chosen push notification view model as the argument of a navigation request.
 */
using SolteLio.Threading.Tasks;
using PostSharp.Patterns.Contracts;

namespace SolteLio.Applications.SafeZoneApp.Screens.Notifications
{
    [CancelAsync]
    public sealed class NotificationSelected
    {
        public NotificationSelected([NotNull] PushNotificationViewModel viewModel) => ViewModel = viewModel;

        public PushNotificationViewModel ViewModel { get; }
    }
}
