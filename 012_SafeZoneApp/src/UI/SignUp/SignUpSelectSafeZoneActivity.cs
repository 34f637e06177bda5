/*
 * Lets a user enter an email address, search for safe zones that address can join, and pick one.
 * The decisions live in SignUpSelectSafeZoneViewModel, and this activity connects views to it.
 * OnCreate finds the views and seeds the view model's email from the intent extra. OnBind attaches
 * the list adapter, event subscriptions, property bindings and dialogs through UIHelper and
 * BindingDisposable. It also turns the view model's three kinds of navigation request into
 * activity launches. OnStart signals that the view is loaded, and view model state goes through
 * the bundle on save and restore.
 */
using Android.App;
using Android.Content;
using Android.OS;
using Android.Text;
using Android.Views;
using Android.Views.InputMethods;
using Android.Widget;
using AndroidX.AppCompat.Widget;
using SolteLio.Applications.SafeZoneApp.Screens.SignUp;
using SolteLio.Net;
using SolteLio.UI;
using System;
using SolteLio.SafeZone.Users.Protocol;
using SafeZoneApp.UI.VerifyEmail;
using Toolbar = AndroidX.AppCompat.Widget.Toolbar;

namespace SafeZoneApp.UI.SignUp
{
   [Activity(
      Label = "@string/SignUpSelectSafezoneActivityTitle",
      Icon = "@drawable/Icon",
      RoundIcon = "@drawable/RoundIcon",
      Theme = "@style/SolteLioTheme.Light",
      ScreenOrientation = Android.Content.PM.ScreenOrientation.Portrait,
      WindowSoftInputMode = SoftInput.StateAlwaysHidden)]
   public class SignUpSelectSafeZoneActivity : SolteLioActivity<SignUpSelectSafeZoneViewModel>
   {
      ListView _listView;
      BlockingOperationDialog _blockingOperationDialog;
      FailedOperationDialog _failedOperationDialog;
      View _searchButton;
      View _emailInvalidImage;
      EditText _emailText;
      TextView _accountAlreadyExistsText;
      TextView _noSafeZonesFoundText;

      /// <summary>
      /// The email travels as a plain string extra under "emailAddress", using EmailAddress's
      /// explicit string conversion; OnCreate reads it back under the same key.
      /// </summary>
      public static Intent CreateIntent(Context context, EmailAddress emailAddress)
      {
         var intent = new Intent(context, typeof(SignUpSelectSafeZoneActivity));

         intent.PutExtra("emailAddress", (string)emailAddress);

         return intent;
      }

      protected override void OnCreate(Bundle savedInstanceState)
      {
         base.OnCreate(savedInstanceState);

         SetContentView(Resource.Layout.sign_up_select_safe_zone_activity);

         SetToolbar(FindViewById<Toolbar>(Resource.Id.Toolbar));
         SupportActionBar.SetDisplayHomeAsUpEnabled(true);

         _searchButton = FindViewById(Resource.Id.SearchButton);
         _emailInvalidImage = FindViewById(Resource.Id.EmailInvalidImage);
         _emailText = FindViewById<EditText>(Resource.Id.SearchSafeZonesEmailText);
         _accountAlreadyExistsText = FindViewById<TextView>(Resource.Id.AccountExistsErrorText);
         _noSafeZonesFoundText = FindViewById<TextView>(Resource.Id.NoSafeZonesFoundErrorText);

         _listView = FindViewById<ListView>(Resource.Id.SafeZoneListView);
         _listView.ItemClick += OnItemClick;

         // Both dialogs are built once here and only connected to the view model's operation state
         // in OnBind.
         _blockingOperationDialog = new BlockingOperationDialog(this, this);
         _failedOperationDialog = new FailedOperationDialog(this, this);

         // The view model, not the EditText, holds the starting email; OnBind copies EmailText
         // into the text box.
         ViewModel.EmailText = Intent.GetStringExtra("emailAddress");
      }

      void OnItemClick(object sender, AdapterView.ItemClickEventArgs eventArgs)
      {
         // GetItemAtPosition returns the adapter's GetItem result, a new SignUpSelectSafeZoneRow
         // wrapping the sign-up info at that position.
         var row = (SignUpSelectSafeZoneRow)_listView.GetItemAtPosition(eventArgs.Position);

         ViewModel.OnSafeZoneSelected(row.SignUpInfo);
      }

      protected override void OnBind()
      {
         // Registering the adapter with BindingDisposable ties its disposal, and so its collection
         // subscription, to the binding lifetime; OnUnbind detaches it from the list.
         _listView.Adapter = BindingDisposable.Add(() => new SignUpSelectSafeZonesAdapter(this, ViewModel.SignUpInfos));

         _emailText.Text = ViewModel.EmailText;

         // Subscribe takes both an add and a remove delegate so the handler can be detached again
         // later.
         UIHelper.Subscribe(x => _searchButton.Click += x, x => _searchButton.Click -= x, OnSearchButtonClicked);
         UIHelper.Subscribe<TextChangedEventArgs>(x => _emailText.TextChanged += x, x => _emailText.TextChanged -= x, (sender, args) =>
         {
            // Every edit is pushed to the view model right away, not only when a search starts.
            ViewModel.EmailText = _emailText.Text;
         });
         // The keyboard's editor action starts the same search as the button, including hiding the
         // keyboard.
         UIHelper.Subscribe<TextView.EditorActionEventArgs>(x => _emailText.EditorAction += x, x => _emailText.EditorAction -= x, OnSearchButtonClicked);

         UIHelper.Bind(ViewModel, x => x.AccountExistsErrorText, OnAccountAlreadyExistsTextChanged);
         UIHelper.Bind(ViewModel, x => x.IsSearchButtonEnabled, x => _searchButton.Enabled = x);
         // Invisible rather than Gone keeps the icon's space reserved, so the row layout does not
         // shift when validity changes.
         UIHelper.Bind(ViewModel, x => x.IsEmailInvalidImageHidden, x => _emailInvalidImage.Visibility = x ? ViewStates.Invisible : ViewStates.Visible);
         UIHelper.Bind(ViewModel, x => x.NoSafeZonesFoundErrorText, OnNoSafeZonesFoundErrorTextChanged);
         BindingDisposable.Add(_blockingOperationDialog.Bind(ViewModel.BlockingOperationViewModel));
         BindingDisposable.Add(_failedOperationDialog.Bind(ViewModel.FailedOperationViewModel));

         // Each request type maps to one screen: a chosen safe zone opens SignUpActivity, SAML
         // opens SamlActivity with the sign-in URL, and verification opens VerifyEmailActivity.
         ViewModel.OnNavigate<SignUpSafeZoneSelected>(x =>
         {
            StartActivity(SignUpActivity.CreateIntent(this, x.SignUpInfo));
         });

         ViewModel.OnNavigate<SignUpSaml>(x =>
         {
            StartActivity(SafeZoneApp.UI.SignIn.SamlActivity.CreateIntent(this, x.EmailAddress, x.SignInUrl));
         });

         ViewModel.OnNavigate<SignUpVerifyEmail>(x =>
         {
            StartActivity(VerifyEmailActivity.CreateIntent(this, x.SafeZoneId, x.EmailAddress));
         });
      }

      void OnAccountAlreadyExistsTextChanged(string value)
      {
         // A null message means no error: the text is hidden but keeps its space, and it is
         // cleared.
         _accountAlreadyExistsText.Visibility = value == null ? ViewStates.Invisible : ViewStates.Visible;
         _accountAlreadyExistsText.Text = value ?? String.Empty;
      }

      void OnNoSafeZonesFoundErrorTextChanged(string value)
      {
         // The list and the message swap places: a non-null message hides the list and shows the
         // text, and null reverses this.
         _listView.Visibility = value == null ? ViewStates.Visible : ViewStates.Invisible;
         _noSafeZonesFoundText.Visibility = value == null ? ViewStates.Invisible : ViewStates.Visible;
         _noSafeZonesFoundText.Text = value ?? String.Empty;
      }

      void HideKeyboard()
      {
         // With no focused view there is no window token to hide the keyboard from, so nothing is
         // done.
         if (CurrentFocus != null)
         {
            var inputMethodManager = (InputMethodManager)GetSystemService(InputMethodService);
            inputMethodManager.HideSoftInputFromWindow(CurrentFocus.WindowToken, HideSoftInputFlags.NotAlways);
         }
      }

      void OnSearchButtonClicked(object sender, EventArgs args)
      {
         HideKeyboard();

         // Copying the text again right before searching makes the search use exactly what the box
         // shows now.
         ViewModel.EmailText = _emailText.Text;
         ViewModel.OnSearchButtonPressed();
      }

      protected override void OnUnbind()
      {
         _listView.Adapter = null;
      }

      protected override void OnStart()
      {
         base.OnStart();

         // Runs on every start, including when the user comes back from a later screen, not just
         // on first creation.
         ViewModel.OnViewLoaded();
      }

      public override bool OnOptionsItemSelected(IMenuItem item)
      {
         if (item.ItemId == Android.Resource.Id.Home)
         {
            // Up simply closes this screen and sets no result.
            Finish();
            return true;
         }

         return base.OnOptionsItemSelected(item);
      }

      protected override void OnSaveInstanceState(Bundle outState)
      {
         base.OnSaveInstanceState(outState);

         // Wrapping the bundle in BundleViewModelState lets the view model keep its own state
         // across activity recreation, paired with Restore below.
         ViewModel.Save(new BundleViewModelState(outState));
      }

      protected override void OnRestoreInstanceState(Bundle savedInstanceState)
      {
         base.OnRestoreInstanceState(savedInstanceState);

         ViewModel.Restore(new BundleViewModelState(savedInstanceState));
      }
   }
}
