/*
 * Shows a dialog for a tapped push notification and finishes once the user answers or cancels it.
 * OnNewIntent stores each new launch intent, and OnResume compares the current intent with
 * handledIntent so each intent is handled once. It then reads the extras and chooses a link,
 * check-in, chat or plain message dialog. When the activity is the task root, it first starts the
 * main activity, relaunches itself with the same intent, and finishes. Every pass that gets past
 * the handledIntent check cancels the notification in its finally block.
 */
using Android.App;
using Android.Content;
using SolteLio.UI;
using Android.Views;
using Android.Net;
using SolteLio.Applications.SafeZoneApp.Services;
using SolteLio.Applications.Services;
using SolteLio.Messaging.Modules.PushNotifications.Protocol;
using Android.Systems;
using AndroidX.AppCompat.App;
using System;
using AlertDialog = AndroidX.AppCompat.App.AlertDialog;
using Uri = Android.Net.Uri;

namespace SafeZoneApp.UI.Notification
{
    /// <summary>
    /// The primary activity which is launched when a user selects a mode-based notification.
    /// </summary>
    [Activity(Label="SafeZone", Theme="@style/SolteLioTheme.Dialog")]
    public class NotificationActivity : SolteLioActivity
    {
        ISafeZoneAppDevicePermissionsService AppDevicePermissionsService => Resolve<ISafeZoneAppDevicePermissionsService>();
        ICheckInService CheckInService => Resolve<ICheckInService>();
        IAlertService AlertService => Resolve<IAlertService>();

        // The intent whose dialog has already been shown by this instance.
        Intent handledIntent;

        /// <summary>
        /// An id of 0 is the default used when the extra is missing, so it is never cancelled.
        /// </summary>
        void ClearNotification(int notificationId)
        {
            var notificationManager = (NotificationManager) GetSystemService(NotificationService);

            if (notificationManager != null && notificationId != 0)
            {
                notificationManager.Cancel(notificationId);
            }
        }

        void LaunchBrowserActivity(Uri url)
        {
            // The intent is disposed once StartActivity has returned or thrown.
            using (var intent = new Intent())
            {
                intent.SetAction(Intent.ActionView);
                // SingleTop reuses the target activity if it is already at the top of its task
                // instead of stacking a new copy.
                intent.AddFlags(ActivityFlags.SingleTop);
                intent.SetData(url);

                try
                {
                    StartActivity(intent);
                }
                catch (ActivityNotFoundException e)
                {
                    // When no installed app can view the uri, a short error toast is shown instead
                    // of letting the exception escape the dialog's button handler.
                    Toasts.ShowError(this, e, Android.Widget.ToastLength.Short);
                }
            }
        }

        /// <summary>
        /// A notification will show an <see cref="AlertDialog"/> whenever it is received regardless
        /// if the host application is in the foreground or background. Launch the main activity
        /// before showing the <c>AlertDialog</c> when the activity is the root task activity
        /// of the device; this will prevent the dialog from showing over the Android Launcher home screen.
        /// </summary>
        protected override void OnCreate(Android.OS.Bundle savedInstanceState)
        {
            // No content view is set and the window has no title bar, so the only visible UI is
            // the dialog that OnResume builds.
            base.OnCreate(savedInstanceState);
            
            RequestWindowFeature(WindowFeatures.NoTitle);
        }

        protected override void OnNewIntent(Intent intent)
        {
            // OnResume runs after a new intent arrives, sees that this intent is not
            // handledIntent, and shows a dialog for it.
            Intent = intent;
            base.OnNewIntent(intent);
        }

        protected override void OnResume()
        {
            base.OnResume();

            // This is a reference comparison, so resuming with the same intent object, for example
            // when returning from another app, does not show a second dialog.
            if (Intent == handledIntent)
                return;
            handledIntent = Intent;

            var message = Intent.GetStringExtra("message");
            var url = Intent.GetStringExtra("url");
            var title = Intent.GetStringExtra("title");
            var notificationId = Intent.GetIntExtra("notificationId", 0);
            var shouldCheckIn = Intent.GetBooleanExtra("shouldCheckIn", defaultValue: false);
            var isChatMessage = Intent.GetBooleanExtra("isChatMessage", defaultValue: false);
            var mode = Intent.GetStringExtra("mode");

            try
            {
                // At the task root there is nothing beneath this activity, so the main activity is
                // started first to sit under the dialog.
                if (IsTaskRoot)
                {
                    // Launch the main activity prior to launching the alert activity
                    StartActivity(UI.Main.SafeZoneAppMainActivity.CreateIntent(this));
                    // The action becomes "notification-" plus the current tick count, so each
                    // relaunch carries its own action string.
                    Intent.SetAction(
                        string.Format(
                            System.Globalization.CultureInfo.InvariantCulture,
                            "notification-{0}", System.Environment.TickCount));
                    // The same intent, with all its extras, starts a new instance above the main
                    // activity, and this root instance finishes. The finally block still cancels
                    // the notification.
                    StartActivity(Intent);
                    Finish();
                    return;
                }

                // With no message, or a mode that XPushModes.ShouldDisplayForeground rejects, the
                // activity ends without a dialog.
                if (message == null || !XPushModes.ShouldDisplayForeground(mode))
                {
                    Finish();
                }
                else if (!string.IsNullOrEmpty(url))
                {
                    try
                    {
                        var uri = Uri.Parse(url);
                        ShowUrlAlertDialog(message, title, uri).Show();
                    }
                    catch (ParseException)
                    {
                        // Not a valid uri
                        ShowAlertDialog(message, title).Show();
                    }
                }
                else if (shouldCheckIn)
                {
                    ShowCheckInAlertDialog(message, title).Show();
                }
                else if (isChatMessage)
                {
                    // The chat dialog, which offers to open the chat screen, is used only while
                    // the alert service is Active or Activating; in any other state a plain dialog
                    // is shown.
                    var state = AlertService.State;
                    if (state == AlertServiceState.Active || state == AlertServiceState.Activating)
                    {
                        ShowChatAlertDialog(message, title).Show();
                    }
                    else
                    {
                        ShowAlertDialog(message, title).Show();
                    }
                }
                else
                {
                    ShowAlertDialog(message, title).Show();
                }
            }
            finally
            {
                // This runs on every branch above, including the task-root relaunch and the early
                // Finish.
                ClearNotification(notificationId);
            }
        }

        /// <summary>
        /// Builds the dialog without showing it; the caller calls Show. Both OK and cancelling
        /// finish the activity. Touches outside the dialog do not cancel it, so the activity stays
        /// open until the user answers.
        /// </summary>
        AlertDialog ShowAlertDialog(string message, string title)
        {
            var builder = new AlertDialog.Builder(
                new ContextThemeWrapper(this, Resource.Style.SolteLioThemeLightAlert));

            builder.SetTitle(title);
            builder.SetMessage(message);

            // Accept button handler
            builder.SetPositiveButton(
                Resources.GetString(Resource.String.ok),
                (object sender, DialogClickEventArgs args) =>
                {
                    if (!IsFinishing)
                        Finish();
                });

            var dialog = builder.Create();

            // Cancel handler
            dialog.CancelEvent +=
                (object sender, EventArgs args) =>
                {
                    if (!IsFinishing)
                        Finish();
                };
            // Setting the owner ties the dialog to this activity.
            dialog.OwnerActivity = this;
            dialog.SetCanceledOnTouchOutside(false);
            return dialog;
        }

        /// <summary>
        /// Like the plain dialog, but the respond button starts ChatActivity before finishing, and
        /// a Cancel button is added.
        /// </summary>
        AlertDialog ShowChatAlertDialog(string message, string title)
        {
            var builder = new AlertDialog.Builder(
                new ContextThemeWrapper(this, Resource.Style.SolteLioThemeLightAlert));

            builder.SetTitle(title);
            builder.SetMessage(message);

            // Accept button handler
            builder.SetPositiveButton(
                Resources.GetString(Resource.String.chat_message_respond_message),
                (object sender, DialogClickEventArgs args) =>
                {
                    var intent = new Intent(this, typeof(SafeZoneApp.UI.Chat.ChatActivity));
                    StartActivity(intent);
                    if (!IsFinishing)
                        Finish();
                });

            builder.SetNegativeButton(Resources.GetString(Resource.String.cancel),
                (object sender, DialogClickEventArgs args) =>
                {
                    if (!IsFinishing)
                        Finish();
                });

            var dialog = builder.Create();

            // Cancel handler
            dialog.CancelEvent +=
                (object sender, EventArgs args) =>
                {
                    if (!IsFinishing)
                        Finish();
                };
            dialog.OwnerActivity = this;
            dialog.SetCanceledOnTouchOutside(false);
            return dialog;
        }

        /// <summary>
        /// The check-in button runs the same flow as CheckInActivity: request permissions, check in
        /// only if allowed, then finish. Cancel and dismissal finish without checking in.
        /// </summary>
        AlertDialog ShowCheckInAlertDialog(string message, string title)
        {
            var builder = new AlertDialog.Builder(
                new ContextThemeWrapper(this, Resource.Style.SolteLioThemeLightAlert));

            builder.SetTitle(title);
            builder.SetMessage(message);

            // Accept button handler
            builder.SetPositiveButton(
                Resources.GetString(Resource.String.checkInDesc),
                async (object sender, DialogClickEventArgs args) =>
                {
                    var result = await AppDevicePermissionsService.RequestCheckInPermissionsAsync();

                    // The handler is async, so the activity may no longer be alive when the
                    // permission request completes. In that case the handler returns before
                    // touching it.
                    if (!IsAlive)
                        return;

                    if (result == DevicePermissionRequestResult.Allowed)
                        CheckInService.CheckIn(false);

                    if (!IsFinishing)
                        Finish();
                });

            builder.SetNegativeButton(Resources.GetString(Resource.String.cancel),
                (object sender, DialogClickEventArgs args) =>
                {
                    if (!IsFinishing)
                        Finish();
                });

            var dialog = builder.Create();

            // Cancel handler
            dialog.CancelEvent +=
                (object sender, EventArgs args) =>
                {
                    if (!IsFinishing)
                        Finish();
                };
            dialog.OwnerActivity = this;
            dialog.SetCanceledOnTouchOutside(false);
            return dialog;
        }

        /// <summary>
        /// The uri has already been parsed by OnResume. The open button hands it to
        /// LaunchBrowserActivity and then finishes, whether or not a browser was found.
        /// </summary>
        AlertDialog ShowUrlAlertDialog(string message, string title, Uri uri)
        {
            var builder = new AlertDialog.Builder(
                new ContextThemeWrapper(this, Resource.Style.SolteLioThemeLightAlert));

            builder.SetTitle(title);
            builder.SetMessage(message);

            // Accept button handler
            builder.SetPositiveButton(
                Resources.GetString(Resource.String.openUrl),
                (object sender, DialogClickEventArgs args) =>
                {
                    LaunchBrowserActivity(uri);
                    if (!IsFinishing)
                        Finish();
                });

            builder.SetNegativeButton(Resources.GetString(Resource.String.cancel),
                (object sender, DialogClickEventArgs args) =>
                {
                    if (!IsFinishing)
                        Finish();
                });

            var dialog = builder.Create();

            // Cancel handler
            dialog.CancelEvent +=
                (object sender, EventArgs args) =>
                {
                    if (!IsFinishing)
                        Finish();
                };
            dialog.OwnerActivity = this;
            dialog.SetCanceledOnTouchOutside(false);
            return dialog;
        }
    }
}
