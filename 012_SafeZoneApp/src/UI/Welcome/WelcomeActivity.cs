/*
 * Shows the welcome screen, where the user enters an email address, then hands that address to
 * whichever sign-in or sign-up screen the view model picks. OnCreate inflates the layout, builds
 * the blocking and failure dialogs and looks up the views. OnBind wires those views and dialogs to
 * the WelcomeViewModel, so button state and the invalid-email marker follow the model while typed
 * text flows back into it. The next button or the keyboard's editor action asks the model to
 * proceed, and the model's navigation events start the matching activity.
 */
namespace SafeZoneApp.UI.Welcome
{
using System;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Runtime;
using Android.Text;
using Android.Views;
using Android.Views.InputMethods;
using Android.Widget;
using SolteLio.Applications.SafeZoneApp.Screens.Welcome;
using SolteLio.UI;
using SolteLio.UI.Binding;
using SafeZoneApp.UI.SignUp;

/// <summary>
/// Represents the Welcome screen of the application.
/// </summary>
[Activity(Label = "Welcome to SafeZone", Theme = "@style/SolteLioTheme.Dark", Icon = "@drawable/Icon", RoundIcon = "@drawable/RoundIcon", ScreenOrientation = ScreenOrientation.Portrait)]
public class WelcomeActivity : SolteLioActivity<WelcomeViewModel>
{
    private BlockingOperationDialog _blockingOperationDialog;
    private View _emailInvalidImage;
    private View _nextButton;
    private EditText _emailText;
    private FailedOperationDialog _failedOperationDialog;

    /// <summary>
    /// ClearTop makes Android close any activities stacked above an existing WelcomeActivity in the
    /// task, so the user lands back on this screen.
    /// </summary>
    public static Intent CreateIntent(Context context)
    {
        var intent = new Intent(context, typeof(WelcomeActivity));
        intent.SetFlags(ActivityFlags.ClearTop);
        return intent;
    }

    /// <summary>
    /// The "navigateToMain" action is read in OnCreate, which forwards straight to the main screen
    /// and finishes this activity.
    /// </summary>
    public static Intent CreateNavigateToMainIntent(Context context)
    {
        var intent = new Intent(context, typeof(WelcomeActivity));
        intent.SetAction("navigateToMain");
        intent.SetFlags(ActivityFlags.ClearTop);
        return intent;
    }

    protected override void OnBind()
    {
        this.UIHelper.Bind(
            this.ViewModel,
            x => nameof(x.IsNextButtonEnabled),
            x => x.IsNextButtonEnabled,
            x => this._nextButton.Enabled = x);
        // Invisible rather than Gone keeps the marker's layout space, so the form doesn't shift
        // when the email becomes valid or invalid.
        this.UIHelper.Bind(
            this.ViewModel,
            x => nameof(x.IsEmailInvalidImageHidden),
            x => x.IsEmailInvalidImageHidden,
            x => this._emailInvalidImage.Visibility = x ? ViewStates.Invisible : ViewStates.Visible);
        this.UIHelper.Subscribe(
            x => this._nextButton.Click += x,
            x => this._nextButton.Click -= x,
            this.OnNextButtonClicked);
        // Each text change copies the whole field into the model, so IsNextButtonEnabled and the
        // invalid-email marker update as the user types.
        this.UIHelper.Subscribe<TextChangedEventArgs>(
            x => this._emailText.TextChanged += x,
            x => this._emailText.TextChanged -= x,
            (sender, args) => this.ViewModel.EmailText = this._emailText.Text);
        // The keyboard's editor action goes through the same handler as the next button, so both
        // paths behave the same.
        this.UIHelper.Subscribe<TextView.EditorActionEventArgs>(
            x => this._emailText.EditorAction += x,
            x => this._emailText.EditorAction -= x,
            this.OnNextButtonClicked);

        this.BindingDisposable.Add(this._blockingOperationDialog.Bind(this.ViewModel.BlockingOperationViewModel));
        this.BindingDisposable.Add(this._failedOperationDialog.Bind(this.ViewModel.FailedOperationViewModel));

        // The model raises one of four outcomes for the entered email, and each forwards the
        // address (plus a sign-in URI for SAML) to its own screen.
        this.ViewModel.OnNavigate<WelcomeEmailRegistered>(
            x => this.StartActivity(SafeZoneApp.UI.SignIn.SignInActivity.CreateIntent(this, x.EmailAddress)));
        this.ViewModel.OnNavigate<WelcomeEmailUnregistered>(
            x => this.StartActivity(SignUpSelectSafeZoneActivity.CreateIntent(this, x.EmailAddress)));
        this.ViewModel.OnNavigate<WelcomeEmailPreRegistered>(
            x => this.StartActivity(SafeZoneApp.UI.SignIn.PreSignInActivity.CreateIntent(this, x.EmailAddress)));
        this.ViewModel.OnNavigate<WelcomeEmailSaml>(
            x => this.StartActivity(SafeZoneApp.UI.SignIn.SamlActivity.CreateIntent(this, x.EmailAddress, x.SignInUri)));
    }

    protected override void OnCreate(Bundle savedInstanceState)
    {
        base.OnCreate(savedInstanceState);

        AndroidSafeZoneAppApplication.Current.SuppressNonCriticalPrompts();

        this.SetContentView(Resource.Layout.WelcomeActivity);

        this._blockingOperationDialog = new BlockingOperationDialog(this, this);
        this._failedOperationDialog = new FailedOperationDialog(this, this);

        // The early return skips OnViewCreated and the view lookups, since this activity finishes
        // at once.
        if (this.Intent.Action == "navigateToMain")
        {
            StartActivity(SafeZoneApp.UI.Main.SafeZoneAppMainActivity.CreateIntent(this));
            this.Finish();
            return;
        }

        // A non-null bundle means the activity is being recreated, so the model's first-creation
        // step is not repeated.
        if (savedInstanceState == null)
        {
            this.ViewModel.OnViewCreated();
        }

        this._nextButton = this.FindViewById<View>(Resource.Id.nextButton);
        this._emailText = this.FindViewById<EditText>(Resource.Id.emailText);
        this._emailInvalidImage = this.FindViewById<View>(Resource.Id.emailInvalidImage);

        ConfigureServerSelection();
    }

    private void OnNextButtonClicked(object sender, EventArgs args)
    {
        // The keyboard is hidden only when some view holds focus, because its window token is
        // needed.
        if (CurrentFocus != null)
        {
            InputMethodManager imm = (InputMethodManager)GetSystemService(Context.InputMethodService);
            imm.HideSoftInputFromWindow(CurrentFocus.WindowToken, HideSoftInputFlags.NotAlways);
        }

        // The text is copied again before proceeding, so the model acts on exactly what the field
        // shows.
        this.ViewModel.EmailText = this._emailText.Text;
        this.ViewModel.OnNextButtonPressed();
    }

    static void ConfigureServerSelection()
    {
    }
}
}
