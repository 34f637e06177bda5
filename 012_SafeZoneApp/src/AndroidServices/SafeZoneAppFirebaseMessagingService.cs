/*
 * Handles Firebase data messages and token refreshes. Each message resolves the app services, logs
 * a diagnostics push, skips a repeat of the last stored message id, then branches on its type:
 * "test" ends there, "wake" goes to the push service, and all others send an optional delivery
 * receipt, pass chat and geotargeting filters, may check in, show a notification, run a named task
 * and forward a stanza. ShowNotification either starts the notification activity directly while
 * the app is in the foreground or posts a system notification whose action buttons use request
 * codes offset from the notification id.
 */
using System;
using System.Globalization;
using System.Threading.Tasks;
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.Media;
using Android.Net;
using AndroidX.Core.App;
using SolteLio;
using SolteLio.Applications;
using SolteLio.Applications.Services.Android;
using SolteLio.Configuration;
using SolteLio.Diagnostics;
using NotificationCompat = AndroidX.Core.App.NotificationCompat;
using SafeZoneApp.UI.Chat;
using SafeZoneApp.UI.Notification;
using SolteLio.Applications.Services;
using SolteLio.Messaging.Stanzas;
using SolteLio.SafeZone.Notifications.Application;
using SafeZoneApp.UI.Main;
using SolteLio.Threading.Tasks;
using SolteLio.Messaging;
using SolteLio.Messaging.Modules.PushNotifications.Protocol;
using Firebase.Messaging;

namespace SafeZoneApp.AndroidServices
{
    /// <summary>
    /// Receives Firebase push notifications (for Android only)
    /// </summary>
    [Service]
    [IntentFilter(new[] { "com.google.firebase.MESSAGING_EVENT" })]
    public class SafeZoneAppFirebaseMessagingService : FirebaseMessagingService
    {
        // Added to the notification id to form request codes, so each button's PendingIntent
        // differs from the content intent and from the others; for id 5000 the content intent uses
        // 5000, the link 5001, check-in 5002 and chat 5003.
        private const int OpenLinkRequestCodeOffset = 1;
        private const int CheckInIntentRequestCodeOffset = 2;
        private const int OpenChatIntentRequestCodeOffset = 3;
        private const string FireBaseChannelName = "Push";
        // Key in the default shared preferences that holds the full id of the last message
        // processed; only that one id is kept.
        private const string LastFcmMessageIdSettingName = "LastFcmMessageId";

        // All the service properties below resolve through Current on every read, so
        // OnMessageReceived calls ResolveServices before using them.
        private static AndroidSafeZoneAppStaticServices Services => AndroidSafeZoneAppStaticServices.Current;

        private static ISoundService SoundService => Services.SoundService;

        private static IPushDiagnosticsService PushDiagnosticsService => Services.PushDiagnosticsService;

        private static AndroidActivityTrackingService ActivityTrackingService => Services.ActivityTrackingService;

        private static IBackgroundService BackgroundService => Services.BackgroundService;

        private static ILocationService LocationService => Services.LocationService;

        private static IVersionService VersionService => Services.VersionService;

        private static IAlertService AlertService => Services.AlertService;

        private static ISafeZoneService SafeZoneService => Services.SafeZoneService;

        private static IForegroundService ForegroundService => Services.ForegroundService;

        private static IPushService PushService => Services.PushService;

        private static ICheckInService CheckInService => Services.CheckInService;

        private static ISoftwareInfoPublishingService SoftwareInfoPublishingService => Services.SoftwareInfoPublishingService;

        private static IPushStanzaService PushStanzaService => Services.PushStanzaService;

        // Computed once when the type is initialised, as the package name followed by ".firebase".
        private static readonly string FireBaseChannelId = $"{Application.Context.PackageName}.firebase";

        // Acts on the ringer mode: vibrate mode vibrates only, normal mode vibrates and then plays
        // the sound if one is given, and silent mode matches no case, so nothing is played.
        private static void PlaySound(string sound)
        {
            // play the sound only if not the silent mode
            var audioManager = (AudioManager)Application.Context.GetSystemService(Context.AudioService);
            switch (audioManager.RingerMode)
            {
                case RingerMode.Vibrate:
                    SoundService.PlayVibrate();
                    return;

                case RingerMode.Normal:
                    SoundService.PlayVibrate();
                    if (string.IsNullOrEmpty(sound))
                    {
                        return;
                    }
                    
                    // A value containing '/' is played as a path and any other value as a sound
                    // name.
                    if (sound.ContainsOrdinal('/'))
                    {
                        SoundService.PlaySoundByPath(sound);
                    }
                    else
                    {
                        SoundService.PlaySoundByName(sound);
                    }

                    break;
            }
        }

        // Adds a check-in button that opens CheckInActivity with the notification id as an extra.
        private void AddCheckInActionButton(NotificationCompat.Builder builder, int notificationId)
        {
            var intent = new Intent(this, typeof(CheckInActivity));
            intent.PutExtra("notificationId", notificationId);
            var startMeetingIntent = PendingIntent.GetActivity(
                this,
                notificationId + CheckInIntentRequestCodeOffset,
                intent,
                PendingIntentFlags.Immutable);

            builder.AddAction(Resource.Drawable.CheckIn, Resources.GetString(Resource.String.CheckInCheckedOutPromptActionTitle), startMeetingIntent);
        }

        private void AddOpenChatActionButton(NotificationCompat.Builder builder, int notificationId)
        {
            var intent = new Intent(this, typeof(ChatActivity));
            // SingleTop reuses a ChatActivity that is already at the top rather than stacking a
            // new one.
            intent.SetFlags(ActivityFlags.SingleTop);
            intent.PutExtra("notificationId", notificationId);
            var openChatIntent = PendingIntent.GetActivity(
                this,
                notificationId + OpenChatIntentRequestCodeOffset,
                intent,
                PendingIntentFlags.Immutable);

            builder.AddAction(Resource.Drawable.Chat, Resources.GetString(Resource.String.OpenChatActionTitle), openChatIntent);
        }

        private void AddOpenLinkActionButton(NotificationCompat.Builder builder, string url, int notificationId)
        {
            try
            {
                // If the URL cannot be parsed, no link button is added and the builder is left
                // unchanged.
                if (Android.Net.Uri.Parse(url) == null)
                {
                    return;
                }

                var intent = new Intent(this, typeof(UrlActivity));
                intent.PutExtra("notificationId", notificationId);
                intent.PutExtra("notificationUrl", url);
                var openLinkIntent = PendingIntent.GetActivity(
                    this,
                    notificationId + OpenLinkRequestCodeOffset,
                    intent,
                    PendingIntentFlags.Immutable);

                builder.AddAction(Resource.Drawable.NextArrow, Resources.GetString(Resource.String.NotificationOpenLinkActionTitle), openLinkIntent);
            }
            catch (ParseException)
            {
                // this exception can happen if url is not a valid android: or http: link.
            }
        }

        // Builds the intent for NotificationActivity that carries every field the dialog shows.
        // Its action is "notification-" followed by the id, so intents for different notifications
        // do not compare as equal. NewTask is needed because it is started from a service context.
        private Intent CreateDialogIntent(
            string title,
            string message,
            string url,
            int notificationId,
            bool shouldCheckIn,
            bool isChatMessage,
            string mode)
        {
            var intent = new Intent(this, typeof(NotificationActivity));
            intent.SetAction(string.Format(CultureInfo.InvariantCulture, "notification-{0}", notificationId));
            intent.SetFlags(ActivityFlags.NewTask);
            intent.PutExtra("message", message);
            intent.PutExtra("notificationId", notificationId);
            intent.PutExtra("title", title);

            // The url extra is only added when a URL is present, so the activity sees no url key
            // for empty links.
            if (!string.IsNullOrEmpty(url))
            {
                intent.PutExtra("url", url);
            }

            intent.PutExtra("shouldCheckIn", shouldCheckIn);
            intent.PutExtra("isChatMessage", isChatMessage);
            intent.PutExtra("mode", mode);
            return intent;
        }

        /// <summary>
        /// Called when a message is received.
        /// </summary>
        /// <param name="p0">RemoteMessage received by GCM.</param>
        public override async void OnMessageReceived(RemoteMessage p0)
        {
            // Every failure below is caught and logged as critical, so an exception never leaves
            // this method.
            try
            {
                var remoteMessage = p0;

                this.Tracer().Verbose("FCM message received!");
                // Runs before any static service is read, because those accessors depend on the
                // resolved application services.
                AndroidSafeZoneAppApplication.Current.ResolveServices();
                PushDiagnosticsService.OnPush();

                // From Firebase ...
                var notification = new AndroidSafeZonePushNotification(remoteMessage.Data);

                XServerId serverId = notification.ServiceId;
                XStringId pushMessageId = notification.Id;
                // A missing Receipt flag counts as a request for a receipt.
                bool demandReceipt = notification.Receipt ?? true;

                // then check for duplicated messages ...
                if (pushMessageId != null)
                {
                    // Qualifies the id with the server when one is known, so the same id from two
                    // servers gives two different keys.
                    string fullId = serverId == null ? (string)pushMessageId : serverId.ToFull((string)pushMessageId);

                    if (AndroidSettingsProvider.DefaultSharedPreferences.TryGetValue(LastFcmMessageIdSettingName, out string lastId) && fullId == lastId)
                    {
                        this.Tracer().Verbose("This FCM message has been received before, ignoring.");
                        return;
                    }

                    // Stored before processing, so a message that later fails is still recorded
                    // and an immediate redelivery of it is ignored.
                    AndroidSettingsProvider.DefaultSharedPreferences.SetValue(LastFcmMessageIdSettingName, fullId);
                }

                // then react to its content ...
                switch (notification.Type)
                {
                    // Test and wake messages return here, so they get no receipt, notification,
                    // task or stanza handling.
                    case "test":
                        return;

                    case "wake":
                        PushService.OnWake(pushMessageId);
                        return;

                    default:
                        LocationService.CheckState();

                        // The receipt is sent before the chat and geotargeting checks, so messages
                        // suppressed by those checks are still acknowledged.
                        if (demandReceipt && serverId != null && pushMessageId != null)
                        {
                            PushService.SendDeliveryReceipt(serverId, pushMessageId);
                        }

                        // first process alert to display ...
                        var alert = notification.Alert;
                        var url = notification.Url;
                        var title = notification.Title;
                        var sound = notification.Sound;
                        var action = notification.Action;
                        var priority = notification.Priority;
                        var task = notification.Task;
                        var geometry = notification.Geometry;
                        var level = notification.Level;
                        var stanza = notification.Stanza;
                        // Check-in is prompted only when the action is exactly "checkin"; a
                        // missing CheckIn flag becomes false.
                        var promptForCheckIn = action == "checkin";
                        var isChatMessage = notification.Type == "message";
                        var mode = notification.Mode;
                        var demandCheckIn = notification.CheckIn ?? default;

                        // we dont need client notifications for chat messages if chatActivity is already visible.
                        if (isChatMessage &&
                            ActivityTrackingService.TopActivity is ChatActivity &&
                            ActivityTrackingService.State == ActivityTrackingState.Foreground)
                        {
                            // This return also skips the check-in, task and stanza steps below,
                            // not just the visible notification.
                            return;
                        }

                        // if applicble, check whether this notification region filtering
                        if (!string.IsNullOrEmpty(geometry))
                        {
                            // The background execution and realtime location scopes last until the
                            // end of this block, and each allows up to MaxTimeForLocationFix for a
                            // location fix.
                            using var backgroundExecution = BackgroundService.EnableBackgroundExecution(
                                SafeZoneNotificationGeotargetingFilter.MaxTimeForLocationFix);

                            using var enableRealtime = LocationService.EnableRealtime();

                            var displayable = await SafeZoneNotificationGeotargetingFilter.ShouldDisplayAsync(
                                geometry,
                                level,
                                LocationService.Provider,
                                AsyncOptions.None);

                            if (!displayable)
                            {
                                // A message filtered out by region also skips check-in, tasks and
                                // stanza forwarding.
                                return;
                            }
                        }

                        // then build the notification dialog if required ...
                        if (demandCheckIn)
                        {
                            // The check-in happens whether or not anything is shown.
                            CheckInService.CheckIn(true);
                        }

                        // A notification is shown when any of alert, url or action is present; a
                        // missing title becomes "SafeZone" and a missing body becomes the fallback
                        // string.
                        if (alert != null || url != null || action != null)
                        {
                            this.Tracer().Verbose($"Received notification with alert: {alert}, url:{url}, action:{action}.");

                            if (title == null)
                            {
                                title = "SafeZone";
                            }

                            if (alert == null)
                            {
                                alert = Resources.GetString(Resource.String.NotificationEmptyBodyFallback);
                            }
                            
                            // The sound plays before ShowNotification runs, so it still plays when
                            // the channel turns out to be blocked.
                            PlaySound(sound);
                            ShowNotification(Application.Context, title, alert, url, priority, promptForCheckIn, isChatMessage, mode);
                        }

                        // now process the individual tasks ...
                        if (task != null)
                        {
                            this.Tracer().Verbose($"Received notification with task: {task}.");

                            // Task names not listed here are ignored.
                            switch (task)
                            {
                                case "NewVersionCheck":
                                    VersionService.Check();
                                    break;

                                case "UpdateSoftwareInfo":
                                    SoftwareInfoPublishingService.Publish();
                                    break;

                                case "UpdateCachedSafeZones":
                                    SafeZoneService.Refresh();
                                    break;
                            }
                        }

                        // finally forward on any stanza content ...
                        if (stanza != null)
                        {
                            this.Tracer().Verbose($"Received notification with stanza: {stanza}.");
                            // A stanza that fails to parse goes to the catch block after all
                            // earlier steps have already run.
                            PushStanzaService.OnStanza(XStanza.Parse(stanza));
                        }

                        break;
                }
            }
            catch (Exception e)
            {
                this.Tracer().With(e).Critical("Failed to process notification.");
            }
        }

        /// <summary>
        /// Called if the ID changes.
        /// </summary>
        /// <param name="p0">The new token.</param>
        public override void OnNewToken(string p0)
        {
            try
            {
                // Services are resolved first so that the token reaches the push service; any
                // failure is logged as an error and not rethrown.
                AndroidSafeZoneAppApplication.Current.ResolveServices();
                PushService.Token = p0;
            }
            catch (Exception e)
            {
                this.Tracer().With(e).Error("Failed to set firebase token.");
            }
        }

        private void ShowNotification(
            Context context,
            string title,
            string message,
            string url,
            string priority,
            bool promptForCheckIn,
            bool isChatMessage,
            string mode)
        {
            // Milliseconds since boot serve as the notification id and as the base for all its
            // request codes.
            var notificationId = Environment.TickCount;
            var intent = CreateDialogIntent(title, message, url, notificationId, promptForCheckIn, isChatMessage, mode);

            // This path starts the activity directly, so it posts no system notification and adds
            // no action buttons.
            if (XPushModes.ShouldDisplayForeground(mode) && ForegroundService.IsForeground)
            {
                //  HACK
                // Due to a change with android 10, whereby apps will no longer show a view when in foreground when sending a notification with intent
                // see https://developer.android.com/about/versions/10/behavior-changes-10#notification-trampolines
                // We call StartActivity on the Notification activity instead, enabling the activity on top of the stack to present it as required.
                // So we dont need to query top stack activity, since its already the one that is calling StartActivity
                this.StartActivity(intent);
            }
            else
            {
                // Creates or reuses the channel at maximum importance and reports whether the user
                // has blocked it; a blocked channel shows nothing.
                var (notificationManager, isBlocked) = AndroidNotifications.GetNotificationManager(
                context,
                FireBaseChannelId,
                FireBaseChannelName,
                NotificationImportance.Max);

                if (isBlocked)
                {
                    return;
                }

                var builder = new NotificationCompat.Builder(context, FireBaseChannelId)
                    .SetPriority(priority == "high" ? (int)NotificationPriority.High : (int)NotificationPriority.Default)
                    .SetAutoCancel(true)
                    .SetSmallIcon(Resource.Drawable.Icon)
                    .SetContentTitle(title)
                    .SetContentText(message)
                    .SetTicker(message)
                    .SetStyle(new NotificationCompat.BigTextStyle().BigText(message));

                // The content intent uses the bare notification id as its request code, which the
                // button offsets keep apart.
                var pendingIntent = PendingIntent.GetActivity(
                    this, 
                    notificationId, 
                    intent, 
                    PendingIntentFlags.Immutable);

                builder.SetContentIntent(pendingIntent);

                if (!string.IsNullOrEmpty(url))
                {
                    AddOpenLinkActionButton(builder, url, notificationId);
                }

                if (promptForCheckIn)
                {
                    AddCheckInActionButton(builder, notificationId);
                }

                var audioState = AlertService.State;
                // The chat button is added only when the alert service is Active or Inactive (not
                // while an alert is being raised or cancelled), as on the push notification screen.
                if (isChatMessage && (audioState == AlertServiceState.Active || audioState == AlertServiceState.Inactive))
                {
                    AddOpenChatActionButton(builder, notificationId);
                }

                // Posting under the same id again would replace this notification.
                notificationManager.Notify(notificationId, builder.Build());
            }
        }

        
    }
}
