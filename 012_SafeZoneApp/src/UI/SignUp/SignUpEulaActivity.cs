/*
 * Shows a license agreement in a Xamarin.Forms web page, hosted as a fragment, and reports the
 * user's choice back to the starting activity as an activity result. CreateIntent puts the
 * agreement URL in the intent's data. OnCreate hands that URL, together with a content URL
 * resource, to the page. Done records an acceptance event and returns Ok. Cancel records a decline
 * and returns Canceled. The toolbar Up arrow also returns Canceled but records no telemetry.
 */
using Android.App;
using Android.Content;
using Android.OS;
using Android.Views;
using AndroidX.AppCompat.App;
using AndroidX.AppCompat.Widget;
using SolteLio.Applications.Forms.WebView;
using SolteLio.Applications.SafeZoneApp.Services;
using SolteLio.Net;
using SolteLio.UI;
using System;
using Xamarin.Forms.Platform.Android;
using Toolbar = AndroidX.AppCompat.Widget.Toolbar;

namespace SafeZoneApp.UI.SignUp
{
   [Activity(
      Label = "@string/SignUpEulaActivityTitle",
      Icon = "@drawable/Icon",
      RoundIcon = "@drawable/RoundIcon",
      Theme = "@style/SolteLioTheme.Light",
      ScreenOrientation = Android.Content.PM.ScreenOrientation.Portrait)]
   public class SignUpEulaActivity : SolteLioActivity
   {
      /// <summary>
      /// The URL is carried as the intent's data URI, converted from System.Uri through its string
      /// form, and OnCreate reads it back as Intent.DataString.
      /// </summary>
      public static Intent CreateIntent(Context context, Uri url)
      {
         var intent = new Intent(context, typeof(SignUpEulaActivity));

         intent.SetData(Android.Net.Uri.Parse(url.ToString()));

         return intent;
      }

      /// <summary>
      /// Resolved again on every access rather than cached in a field.
      /// </summary>
      ISafeZoneAppTelemetryService TelemetryService => Resolve<ISafeZoneAppTelemetryService>();

      /// <summary>
      /// The result intent is empty because the caller only needs the result code: Ok means
      /// accepted, Canceled means declined or left.
      /// </summary>
      void FinishWithResult(bool result)
      {
         var intent = new Intent();

         SetResult(result ? Result.Ok : Result.Canceled, intent);
         Finish();
      }

      void OnCancelButtonClick(object sender, EventArgs eventArgs)
      {
         TelemetryService.OnSignUpEulaDeclined();

         FinishWithResult(false);
      }

      protected override void OnCreate(Bundle savedInstanceState)
      {
         base.OnCreate(savedInstanceState);

         // Forms has to be initialized before the Forms page below is turned into a native support
         // fragment.
         Xamarin.Forms.Forms.Init(this, savedInstanceState);

         SetContentView(Resource.Layout.sign_up_eula_activity);

         SetToolbar(FindViewById<Toolbar>(Resource.Id.Toolbar));
         SupportActionBar.SetDisplayHomeAsUpEnabled(true);

         var webView = new SolteLioWebViewPage(Resources.GetString(Resource.String.SignUpEulaContentUrl), Intent.DataString);
         var fragment = webView.CreateSupportFragment(this);
         // Replace clears whatever fragment is already in FragmentFrame and puts the new page
         // there under the tag "main".
         SupportFragmentManager.BeginTransaction().Replace(Resource.Id.FragmentFrame, fragment, "main").Commit();

         View cancelButton = FindViewById(Resource.Id.CancelButton);
         View doneButton = FindViewById(Resource.Id.DoneButton);

         doneButton.Click += OnDoneButtonClick;
         cancelButton.Click += OnCancelButtonClick;
      }

      void OnDoneButtonClick(object sender, EventArgs eventArgs)
      {
         TelemetryService.OnSignUpEulaAccepted();

         FinishWithResult(true);
      }

      public override bool OnOptionsItemSelected(IMenuItem item)
      {
         // Leaving through Up counts as not accepting, but unlike the Cancel button it sends no
         // decline telemetry.
         if (item.ItemId == Android.Resource.Id.Home)
         {
            FinishWithResult(false);
            return true;
         }

         return base.OnOptionsItemSelected(item);
      }
   }
}
