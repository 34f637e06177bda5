/*
 * Sends SMS through the device's messaging app after the user confirms in a dialog. SendSmsAsync
 * shows a non-cancelable alert on the top activity from the main thread. OK launches an smsto
 * intent carrying the recipients and body and completes a completion source; Cancel cancels it.
 * IsEnabled reports whether the device has a phone radio.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Android.App;
using Android.Content;
using Android.Net;
using SolteLio.Telephony;
using SolteLio.Threading.Tasks;

namespace SolteLio.Security
{
    /// <summary>
    /// Provides access to the Android SMS capability.
    /// </summary>
    public class AndroidSmsProvider : DisposableObject, ISmsProvider
    {
        [NotNull]
        private readonly ISmsProviderStrings _strings;
        private readonly Func<Activity> _getTopActivityFunction;

        /// <summary>
        /// Initializes a new instance of the <see cref="AndroidSmsProvider" /> class.
        /// </summary>
        /// <param name="strings">The strings provider.</param>
        /// <param name="getTopActivityFunction">The function to get current activity.</param>
        public AndroidSmsProvider([NotNull] ISmsProviderStrings strings, Func<Activity> getTopActivityFunction)
        {
            _strings = strings;
            _getTopActivityFunction = getTopActivityFunction;
        }
        
        /// <inheritdoc />
        public Task<SmsSendResult> SendSmsAsync([NotEmpty] IEnumerable<string> recipients, [NotEmpty] string body, AsyncOptions asyncOptions)
        {
            // The dialog is UI work, so it is built and shown on the main thread; the returned
            // task finishes when the user presses a button.
            return TaskEx.RunOnMain(async () =>
            {
                var tcs = new SolteLio.Threading.Tasks.TaskCompletionSource();

                AlertDialog.Builder builder = new(_getTopActivityFunction());
                builder.SetTitle(_strings.SmsConfirmationTitle);
                builder.SetMessage(_strings.SmsConfirmationContent);

                // Recipients are joined with ';', so ["123","456"] gives "smsto:123;456". The
                // message is placed in the composer, not sent directly.
                builder.SetPositiveButton(_strings.SmsConfirmationOkButton, (_, _) =>
                {
                    var uri = Android.Net.Uri.Parse("smsto:" + string.Join(";", recipients));

                    var intent = new Intent(Intent.ActionSendto, uri);
                    intent.PutExtra("sms_body", body);
                    // NewTask is needed because the activity is started from the application
                    // context rather than from an activity.
                    intent.AddFlags(ActivityFlags.NewTask);

                    Android.App.Application.Context.StartActivity(intent);
                    
                    tcs.TrySetResult();
                });

                builder.SetNegativeButton(_strings.SmsConfirmationCancelButton, (_, _) =>
                {
                    tcs.TrySetCanceled();
                });

                // Back press and outside taps cannot dismiss the dialog, so one of the two buttons
                // always completes the source and the await does not hang.
                builder.SetCancelable(false);
                builder.Create().Show();

                await tcs;

                // Sent is reported once OK has opened the composer; the user may still discard the
                // message there.
                return SmsSendResult.Sent;
            });
        }

        /// <inheritdoc />
        public bool IsEnabled
        {
            get
            {
                var telephonyManager = (Android.Telephony.TelephonyManager)Android.App.Application.Context.GetSystemService(Android.Content.Context.TelephonyService);
                // PhoneType None means the device has no telephony radio, which this code treats
                // as SMS being unavailable.
                return telephonyManager.PhoneType != Android.Telephony.PhoneType.None;
            }
        }
    }
}
