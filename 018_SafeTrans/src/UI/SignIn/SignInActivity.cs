/*
 * Runs the password sign-in for an email address passed in the intent. The password is copied from
 * its field when editing ends, which happens on focus loss, the Done key or the sign-in button.
 * LogIn then sets the credentials and asks for the account's sign-in status. A registered account
 * that includes the SafeTrans application id goes on to request a token, and OnGetTokenCompleted
 * stores it, signs in and opens SignInEmailActivity. One PleaseWaitDialog is shared by every
 * request; its cancellation token feeds AsyncOptions, and UIHelper.ContinueOnContextSafe runs each
 * continuation. The screen also handles credential invalidation, which opens a failure dialog, and
 * a password-reset request made anonymously.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.OS;
using Android.Text;
using Android.Text.Method;
using Android.Views;
using Android.Views.InputMethods;
using Android.Widget;
using AndroidX.AppCompat.Widget;
using SafeTrans.UI.PasswordReset;
using SafeTrans.UI.PrivacyPolicy;
using SolteLio.Applications;
using SolteLio.Applications.Services;
using SolteLio.Diagnostics;
using SolteLio.Messaging.Modules.Sasl.Protocol;
using SolteLio.Net;
using SolteLio.SafeZone.Users.Protocol;
using SolteLio.SafeZone.Users.Service;
using SolteLio.Threading.Tasks;
using SolteLio.UI;
using SolteLio.Reactive;
using Toolbar = AndroidX.AppCompat.Widget.Toolbar;

namespace SafeTrans.UI.SignIn;

[Activity(Label = "SafeTrans", Icon="@drawable/ic_safetrans", RoundIcon="@drawable/ic_safetrans_round", Theme = "@style/SolteLioTheme.Light")]
public class SignInActivity : SolteLioActivityLegacy
{
    /// <summary>
    /// Created at the end of OnCreate and disposed in OnDestroy. It is null if OnCreate returned
    /// early, hence the null-conditional dispose.
    /// </summary>
    private IDisposable _credentialsInvalidatedSubscription;
    private EmailAddress _emailAddress;

    private TextView _emailTextView;
    /// <summary>
    /// Set only once the layout is inflated, and stays false when OnCreate exits early for a
    /// missing email.
    /// </summary>
    private bool _hasView;
    /// <summary>
    /// Null whenever the field was empty the last time editing ended; OnLogInButtonClick only calls
    /// LogIn while this is non-null.
    /// </summary>
    private string _password;
    private EditText _passwordEditText;
    private View _passwordInvalidImageView;
    private View _privacyButton;
    /// <summary>
    /// Holds the raw status string from the latest sign-in status reply, and the switch in
    /// OnGetSignInStatusCompleted branches on it.
    /// </summary>
    private string _registrationStatus;
    private View _signInButton;
    private View _resetPasswordButton;
    
    public static Intent CreateIntent(Context context, EmailAddress emailAddress)
    {
        var intent = new Intent(context, typeof(SignInActivity));
        intent.PutExtra("emailAddress", (string)emailAddress);
        return intent;
    }

    /// <summary>
    /// Resolved from Current on each access, as are the service properties below.
    /// </summary>
    private static AndroidSafeTransStaticServices Services => AndroidSafeTransStaticServices.Current;

    private static ICredentialsProviderService CredentialsProviderService => Services.CredentialsProviderService;

    private static IUserClientService UserClientService => Services.UserClientService;

    private static ISignInService SignInService => Services.SignInService;

    private static IHardwareInfoService HardwareInfoService => Services.HardwareInfoService;

    /// <summary>
    /// Bound in OnCreate to the sign-in button's enabled state and re-read on every password text
    /// change through UIHelper.OnPropertyChanged.
    /// </summary>
    private bool CanLogIn
    {
        get
        {
            if(_passwordEditText.Text.Length == 0)
            {
                return false;
            }

            return true;
        }
    }

    private PleaseWaitDialog PleaseWaitDialog { get; set; }

    /// <summary>
    /// A new instance is built on each access from the dialog's CancellationToken at that moment,
    /// so each request carries the token of the dialog shown for it.
    /// </summary>
    private AsyncOptions AsyncOptions => new AsyncOptions(PleaseWaitDialog.CancellationToken);

    /// <summary>
    /// The button is disabled until OnGetSignInStatusCompleted runs, which blocks a second
    /// concurrent request. The credentials are set on the shared provider before the status request
    /// starts.
    /// </summary>
    private void LogIn()
    {
        _signInButton.Enabled = false;
        PleaseWaitDialog.Message = Resources.GetString(Resource.String.login_progress_message);
        PleaseWaitDialog.Show();

        CredentialsProviderService.CredentialsProvider.SetCredentials(_emailAddress, _password);
        var task = UserClientService.UserClient.GetSignInStatusAsync(AsyncOptions);
        UIHelper.ContinueOnContextSafe(task, OnGetSignInStatusCompleted);
    }

    /// <summary>
    /// Finishing removes the sign-in screen from the back stack once the user is signed in.
    /// </summary>
    private void NavigateToMain()
    {
        var intent = SignInEmailActivity.CreateIntent(this);
        StartActivity(intent);
        Finish();
    }

    protected override void OnCreate(Bundle savedInstanceState)
    {
        base.OnCreate(savedInstanceState);

        // A missing extra gives null here, and the screen then closes before any view or dialog is
        // set up.
        _emailAddress = (EmailAddress)Intent.GetStringExtra("emailAddress");

        if(_emailAddress == null)
        {
            Toast.MakeText(this, Resource.String.failure_message, ToastLength.Short).Show();
            Finish();
            return;
        }
        
        SetContentView(Resource.Layout.SignInActivity);
        _hasView = true;

        var toolbar = FindViewById<Toolbar>(Resource.Id.toolbar);
        SetToolbar(toolbar);
        SupportActionBar.Title = string.Empty;
        SupportActionBar.SetDisplayHomeAsUpEnabled(true);
        SupportActionBar.SetHomeButtonEnabled(true);

        _signInButton = FindViewById(Resource.Id.SignInButton);
        _privacyButton = FindViewById(Resource.Id.PrivacyButton);
        _emailTextView = FindViewById<TextView>(Resource.Id.email);
        _passwordInvalidImageView = FindViewById(Resource.Id.passwordInvalid);
        _passwordEditText = FindViewById<EditText>(Resource.Id.password);
        _resetPasswordButton = FindViewById(Resource.Id.ForgotPasswordLink);
        _resetPasswordButton.Click += OnForgotPasswordLinkClick;

        // Pushes each CanLogIn change to the button, so an empty password field keeps sign-in
        // disabled.
        UIHelper.Bind(this, x => nameof(CanLogIn), x => x.CanLogIn, canLogIn => _signInButton.Enabled = canLogIn);
        _signInButton.Click += OnLogInButtonClick;
        _passwordEditText.TextChanged += OnPasswordEditTextChanged;
        _passwordEditText.EditorAction += OnPasswordEditTextEditorAction;
        // Losing focus is one of the points where the field text is copied into _password.
        _passwordEditText.FocusChange += (sender, args) =>
        {
            if (!IsAlive) return;
            
            if (!args.HasFocus)
            {
                OnPasswordEditTextEnded();
            }
        };
        _privacyButton.Click += OnPrivacyLinkClick;
       
        _passwordEditText.SetTypeface(Typeface.Default, TypefaceStyle.Normal); // To fix password field input size to show Bullet points
        _passwordEditText.TransformationMethod = new PasswordTransformationMethod(); //To show Password Bullet points
        
        // Clears any stored credentials each time the screen opens, before subscribing to
        // invalidation events from the provider.
        SignInService.ClearCredentials();
        _credentialsInvalidatedSubscription = CredentialsProviderService.CredentialsProvider.CredentialsInvalidated.OnMain().Subscribe(OnSaslCredentialsProviderCredentialsInvalidated);

        _emailTextView.Text = (string)_emailAddress;
        _passwordEditText.RequestFocus();

        PleaseWaitDialog = new PleaseWaitDialog(this) { OwnerActivity = this };
    }
    
    /// <summary>
    /// Both members are null when OnCreate returned early for a missing email.
    /// </summary>
    protected override void OnDestroy()
    {
        base.OnDestroy();

        _credentialsInvalidatedSubscription?.Dispose();
        PleaseWaitDialog?.Dispose();
    }

    /// <summary>
    /// The provider is switched to anonymous because the reset request sends only the email
    /// address. The link stays disabled until OnResetPasswordCompleted runs.
    /// </summary>
    private void OnForgotPasswordLinkClick(object sender, EventArgs e)
    {
        _resetPasswordButton.Enabled = false;
        PleaseWaitDialog.Message = Resources.GetString(Resource.String.login_password_reset_progress_message);
        PleaseWaitDialog.Show();

        CredentialsProviderService.CredentialsProvider.SetAnonymous();
        var task = UserClientService.UserClient.ResetPasswordAsync(_emailAddress, AsyncOptions);

        UIHelper.ContinueOnContextSafe(task, OnResetPasswordCompleted);
    }

    /// <summary>
    /// The link is re-enabled and the dialog closed on every outcome. A success shows the
    /// confirmation dialog, a fault shows an error, and a cancel shows nothing.
    /// </summary>
    private void OnResetPasswordCompleted(Task task)
    {
        _resetPasswordButton.Enabled = true;
        PleaseWaitDialog.Dismiss();
        PleaseWaitDialog.Reset();

        if (task.IsRanToCompletion())
        {
            var fragment = new PasswordResetSentDialogFragment();
            fragment.Show(SupportFragmentManager, "dialog");
        }
        else if(task.IsFaulted)
        {
            Toasts.ShowError(this, task.Exception, ToastLength.Long);
        }
    }

    private void OnLogInButtonClick(object sender, EventArgs e)
    {
        // This is called first because _password otherwise only updates when focus leaves the
        // field. An empty field sets _password to null, shows the invalid marker and sends no
        // request.
        OnPasswordEditTextEnded();
        if (CurrentFocus != null)
        {
            (GetSystemService(Context.InputMethodService) as InputMethodManager).HideSoftInputFromWindow(CurrentFocus.WindowToken, HideSoftInputFlags.NotAlways);
        }
        if (_password != null)
        {
            LogIn();
        }
    }

    /// <summary>
    /// On success the user id and token are stored, saved and used to sign in before navigating.
    /// Every other outcome just closes the dialog, and only a fault also shows an error toast.
    /// </summary>
    private void OnGetTokenCompleted(Task<XSafeZoneUserToken> task)
    {
        if (task.IsRanToCompletion())
        {
            SignInService.SetCredentialsToken(task.Result.UserId, task.Result.Token);
            SignInService.SaveCredentials();
            SignInService.SignIn();

            PleaseWaitDialog.Dismiss();
            PleaseWaitDialog.Reset();

            NavigateToMain();
        }
        else
        {
            PleaseWaitDialog.Dismiss();
            PleaseWaitDialog.Reset();
            if (task.IsFaulted)
            {
                Toasts.ShowError(this, task.Exception, ToastLength.Long);
            }
        }
    }

    /// <summary>
    /// Example: a "registered" reply whose ApplicationIds contains SafeTransId starts
    /// GetTokenAsync. The switch then breaks with the dialog still open, and OnGetTokenCompleted
    /// closes it.
    /// </summary>
    private void OnGetSignInStatusCompleted(Task<XSafeZoneUserSignInStatus> task)
    {
        // Re-enabled on every outcome, a failure or cancel too, so the user can retry.
        _signInButton.Enabled = true;

        if (task.IsRanToCompletion())
        {
            var status = task.Result;
            _registrationStatus = status.Status;

            if (status.IsPending || status.IsRegistered)
            {
                if (!status.ApplicationIds.Contains(ApplicationIds.SafeTransId))
                {
                    PleaseWaitDialog.Dismiss();
                    PleaseWaitDialog.Reset();
                    Toast.MakeText(this, GetString(Resource.String.Saml_login_failed), ToastLength.Long).Show();
                }
                else if (status.IsRegistered)
                {
                    // The dialog is still open from LogIn; only its message changes for the token
                    // step. A pending account gets no token: the switch below tells it so.
                    PleaseWaitDialog.Message = PleaseWaitDialog.Message = Resources.GetString(Resource.String.getting_token_progress_message);
                    PleaseWaitDialog.Show();
                    var getTokenTask = UserClientService.UserClient.GetTokenAsync(ApplicationIds.SafeTransId, HardwareInfoService.DeviceId, AsyncOptions);
                    UIHelper.ContinueOnContextSafe(getTokenTask, OnGetTokenCompleted);
                }
            }
            else
            {
                PleaseWaitDialog.Dismiss();
                PleaseWaitDialog.Reset();
                Toast.MakeText(this, Resource.String.login_invalid_email, ToastLength.Short).Show();
            }

            // "pending", "pre" and "notregistered" each close the dialog and return with their own
            // message. Any other string falls to default and is reported as an invalid email.
            switch (_registrationStatus)
            {
                case "registered":

                    if (!status.ApplicationIds.Contains(ApplicationIds.SafeTransId))
                    {
                        PleaseWaitDialog.Dismiss();
                        PleaseWaitDialog.Reset();
                        Toast.MakeText(this, GetString(Resource.String.Saml_login_failed), ToastLength.Long).Show();
                        return;
                    }

                    break;
                case "pending":
                    PleaseWaitDialog.Dismiss();
                    PleaseWaitDialog.Reset();
                    Toast.MakeText(this, Resource.String.login_registration_pending, ToastLength.Short).Show();
                    return;
                case "pre":
                    PleaseWaitDialog.Dismiss();
                    PleaseWaitDialog.Reset();
                    Toast.MakeText(this, Resource.String.login_pre_registration_pending, ToastLength.Short).Show();
                    return;
                case "notregistered":
                default:
                    PleaseWaitDialog.Dismiss();
                    PleaseWaitDialog.Reset();
                    Toast.MakeText(this, Resource.String.login_invalid_email, ToastLength.Short).Show();
                    return;
            }
        }
        else
        {
            // A faulted task shows an error toast, while a cancelled one only closes the dialog.
            if (task.IsFaulted)
            {
                Toasts.ShowError(this, task.Exception, ToastLength.Long);
            }

            PleaseWaitDialog.Dismiss();
            PleaseWaitDialog.Reset();
        }
    }

    public override bool OnOptionsItemSelected(IMenuItem item)
    {
        // The toolbar's up arrow, enabled in OnCreate, closes the screen without signing in.
        if (item.ItemId == global::Android.Resource.Id.Home)
        {
            Finish();
            return true;
        }

        return base.OnOptionsItemSelected(item);
    }

    private void OnPasswordEditTextChanged(object sender, TextChangedEventArgs e)
    {
        // The invalid marker is hidden as soon as text is typed, and CanLogIn is re-announced so
        // the button follows the field.
        if (_passwordInvalidImageView.Visibility == ViewStates.Visible && _passwordEditText.Text.Length > 0)
        {
            _passwordInvalidImageView.Visibility = ViewStates.Invisible;
        }
        UIHelper.OnPropertyChanged(nameof(CanLogIn));
    }

    private void OnPasswordEditTextEditorAction(object sender, TextView.EditorActionEventArgs e)
    {
        // The Done key takes the same path as tapping the sign-in button.
        if (e.ActionId == ImeAction.Done)
        {
            OnLogInButtonClick(null, null);
            e.Handled = true;
        }
        e.Handled = false;
    }

    /// <summary>
    /// Copies the field into _password, or clears it and shows the invalid marker when the field is
    /// empty.
    /// </summary>
    private void OnPasswordEditTextEnded()
    {
        if (_passwordEditText.Text.Length > 0)
        {
            _password = _passwordEditText.Text;
            _passwordInvalidImageView.Visibility = ViewStates.Invisible;
        }
        else
        {
           _password = null;
           _passwordInvalidImageView.Visibility = ViewStates.Visible;
        }
    }

    private void OnPrivacyLinkClick(object sender, EventArgs e)
    {
        // The using block disposes the intent wrapper once StartActivity has received it.
        using (var intent = new Intent())
        {
            intent.SetClass(this, typeof(SafeTransPrivacyPolicyActivity));
            StartActivity(intent);
        }
    }

    private void OnSaslCredentialsProviderCredentialsInvalidated(XSaslFailure failure)
    {
        // The IsAlive guard returns early when an invalidation event arrives after the activity
        // has ended.
        if (!IsAlive) return;
        
        PleaseWaitDialog.Dismiss();
        PleaseWaitDialog.Reset();
        _signInButton.Enabled = true;
        // The failure is handed to the dialog fragment, and the sign-in button is re-enabled so
        // the user can retry.
        var fragment = new SignInFailedDialogFragment(failure);
        fragment.Show(SupportFragmentManager, "dialog");
    }

    protected override void OnStop()
    {
        base.OnStop();
        if (_hasView) return;

        _signInButton.Enabled = true;
        PleaseWaitDialog.Dismiss();
        PleaseWaitDialog.Reset();
    }
}
