/*
 * Finishes sign-up after the user works with groups in UserGroupFragment. Done asks the server for
 * the sign-in status of this safe zone and routes on the answer. A registered user is either
 * signed in for the first time or has the safe zone list refreshed, then goes to the main screen;
 * an unregistered user goes to email verification. The safe zone id and email extras are required;
 * without either, the screen shows a toast and closes. A please-wait dialog covers the query and
 * supplies its cancellation token, and it is dismissed and reset both on completion and on stop.
 */
using Android.App;
using Android.Content;
using Android.OS;
using Android.Views;
using Android.Widget;
using AndroidX.AppCompat.Widget;
using SolteLio.Applications.Services;
using SolteLio.Applications.UI.Messages;
using SolteLio.Messaging;
using SolteLio.Net;
using SolteLio.SafeZone.Users.Protocol;
using SolteLio.SafeZone.Users.Service;
using SolteLio.Threading.Tasks;
using SolteLio.UI;
using SolteLio.Validation;
using System;
using System.Threading.Tasks;
using SafeZoneApp.UI.UserGroups;
using SafeZoneApp.UI.VerifyEmail;
using SafeZoneApp.UI.Welcome;
using Result = Android.App.Result;
using Toolbar = AndroidX.AppCompat.Widget.Toolbar;

namespace SafeZoneApp.UI.SignUp
{
   [Activity(
      Label = "@string/SignUpUserGroupsActivityTitle",
      Icon = "@drawable/Icon",
      RoundIcon = "@drawable/RoundIcon",
      Theme = "@style/SolteLioTheme.Dark",
      ScreenOrientation = Android.Content.PM.ScreenOrientation.Portrait)]
   public class SignUpUserGroupsActivity : SolteLioActivity
   {
      XServerId _safeZoneId;
      EmailAddress _emailAddress;
      PleaseWaitDialog _pleaseWaitDialog;

      /// <summary>
      /// The id goes through XId to reach a string extra; OnCreate reverses the same casts.
      /// </summary>
      public static Intent CreateIntent(Context context, XServerId safeZoneId, EmailAddress emailAddress)
      {
         var intent = new Intent(context, typeof(SignUpUserGroupsActivity));

         intent.PutExtra("safeZoneId", (string)(XId)safeZoneId);
         intent.PutExtra("emailAddress", (string)emailAddress);

         return intent;
      }

      /// <summary>
      /// Built fresh on each access, so the query uses the dialog's cancellation token as it is at
      /// that moment.
      /// </summary>
      AsyncOptions AsyncOptions => new AsyncOptions(_pleaseWaitDialog.CancellationToken);

      IUserClientService UserClientService => Resolve<IUserClientService>();
      ISignInService SignInService => Resolve<ISignInService>();
      ISafeZoneService SafeZoneService => Resolve<ISafeZoneService>();

      /// <summary>
      /// Back is swallowed, so Done is the only way forward from this screen.
      /// </summary>
      public override void OnBackPressed()
      {
         // No-op
      }

      protected override void OnCreate(Bundle savedInstanceState)
      {
         base.OnCreate(savedInstanceState);

         _safeZoneId = (XServerId)Intent.GetStringExtra("safeZoneId");
         _emailAddress = (EmailAddress)Intent.GetStringExtra("emailAddress");

         // Either extra missing ends the screen before any layout or dialog is created, which is
         // why OnDestroy uses a null-conditional on the dialog.
         if ((XId)_safeZoneId == null || _emailAddress == null)
         {
            Toast.MakeText(this, Resources.GetString(Resource.String.ErrorNotAuthorized), ToastLength.Short).Show();
            Finish();
            return;
         }

         SetContentView(Resource.Layout.sign_up_user_groups_activity);

         SetToolbar(FindViewById<Toolbar>(Resource.Id.Toolbar));

         View doneButton = FindViewById(Resource.Id.DoneButton);
         doneButton.Click += OnDoneButton;

         _pleaseWaitDialog = new PleaseWaitDialog(this)
         {
            OwnerActivity = this
         };

         // The fragment is added only on first creation; after recreation the fragment manager
         // restores the existing one, so adding again would duplicate it.
         if (savedInstanceState == null)
         {
            var fragment = new UserGroupFragment(_safeZoneId);

            var transaction = SupportFragmentManager.BeginTransaction();
            transaction.Add(Resource.Id.GroupsFrame, fragment);
            transaction.Commit();
         }
      }

      protected override void OnDestroy()
      {
         base.OnDestroy();

         _pleaseWaitDialog?.Dispose();
      }

      void OnDoneButton(object sender, EventArgs e)
      {
         _pleaseWaitDialog.Message = _pleaseWaitDialog.Message = Resources.GetString(Resource.String.PleaseWaitDialogText);
         _pleaseWaitDialog.Show();

         // The query runs with the dialog's token, and its finished task is passed to
         // OnGetSignInStatusCompleted through UIHelper.ContinueOnContextSafe.
         UIHelper.ContinueOnContextSafe(
            XSafeZoneUserSignInStatusQueries.GetSignInStatusAsync(UserClientService.UserClient, _safeZoneId, AsyncOptions),
            OnGetSignInStatusCompleted);
      }

      void OnGetSignInStatusCompleted(Task<XSafeZoneUserSignInStatus> task)
      {
         // The dialog is closed before the result is checked, so it goes away on success, failure
         // and cancellation alike.
         _pleaseWaitDialog.Dismiss();
         _pleaseWaitDialog.Reset();

         if (task.IsRanToCompletion())
         {
            if (task.Result.IsRegistered)
            {
               // Without saved credentials this is the first sign-in, so credentials are saved and
               // used; otherwise only the safe zone list is refreshed.
               if (!SignInService.HasSavedCredentials)
               {
                  SignInService.SaveCredentials();
                  SignInService.SignIn();
               }
               else
               {
                  SafeZoneService.Refresh();
               }

               Intent mainIntent = WelcomeActivity.CreateNavigateToMainIntent(this);
               StartActivity(mainIntent);
            }
            else
            {
               Intent verifyEmailIntent = VerifyEmailActivity.CreateIntent(this, _safeZoneId, _emailAddress);
               StartActivity(verifyEmailIntent);
            }
         }
         else if (task.IsFaulted)
         {
            // Failures are shown as a long toast; a canceled query matches neither branch and
            // shows nothing.
            Toasts.ShowError(this, task.Exception, ToastLength.Long);
         }
      }

      protected override void OnStop()
      {
         base.OnStop();

         // Leaving the screen closes and resets the dialog in the same way as a completed query.
         _pleaseWaitDialog.Dismiss();
         _pleaseWaitDialog.Reset();
      }
   }
}
