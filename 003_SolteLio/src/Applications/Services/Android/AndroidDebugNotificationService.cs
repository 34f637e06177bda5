/*
 * Posts debug text as a low-importance Android notification on a dedicated channel.
 */
using System;
using Android.App;
using AndroidX.Core.App;
using Android.Content;
using SolteLio.UI;

namespace SolteLio.Applications.Services.Android
{
	public class AndroidDebugNotificationService : SolteLio.UI.Service, IDebugNotificationService
    {
		[Preserve]
		public AndroidDebugNotificationService()
		{
		}

        public void DebugNotify(object info) 
        {
            var context = Application.Context;
            // If getting the manager or creating the channel reports an error, the call returns
            // without notifying.
            var (notificationManager, error) = AndroidNotifications.GetNotificationManager(context,
                ChannelId, ChannelName, NotificationImportance.Low);
            if (error)
                return;
            var content = info.ToString();
            // BigTextStyle shows the full text when expanded, and SetAutoCancel removes the
            // notification once it is tapped.
            var builder = new NotificationCompat.Builder(context, ChannelId)
                    .SetAutoCancel(true)
                    .SetContentText(content)
                    .SetTicker(content)
                    .SetSmallIcon(Resource.Drawable.navigation_empty_icon)
                    .SetStyle(new NotificationCompat.BigTextStyle().BigText(content));
            // Every call uses the same fixed id, so each new message replaces the previous one.
            notificationManager.Notify(DebugNotificationId, builder.Build());
        }

        /// <summary>
        /// The string is formatted by its ToString, which uses the current culture.
        /// </summary>
        public void DebugNotify(FormattableString info) =>
            DebugNotify((object)info);

        /// <summary>
        /// The channel id is built from the context's string form plus ".debug".
        /// </summary>
        private static readonly string ChannelId = $"{Application.Context}.debug";
        private const string ChannelName = "Debug";
        private const int DebugNotificationId = 1001;
    }
}
