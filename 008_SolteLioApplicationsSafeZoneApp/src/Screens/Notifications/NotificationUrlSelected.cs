/*
 * Carries the address a notification row asks to open, as a navigation request argument.
 */
using SolteLio.Threading.Tasks;
using PostSharp.Patterns.Contracts;
using System;

namespace SolteLio.Applications.SafeZoneApp.Screens.Notifications
{
    [CancelAsync]
    public sealed class NotificationUrlSelected
    {
        public NotificationUrlSelected([NotNull] Uri url) => Url = url;

        public Uri Url { get; }
    }
}
