/*
 * Collects a user's sign-up details for a SafeZone in a generated data form and runs the chain of
 * requests that follows. OnCreate parses the sign-up info from the intent, builds the field views
 * through DataFormViewAdapter and restores their saved state. The sign-in button validates the
 * form, passes through the EULA activity when a EULA URL exists, then sends the sign-up request.
 * Each async step continues into the next handler: sign-up, then a token (by SAML token or by
 * password) when no credentials are saved, then an optional photo upload, then either a sign-in
 * status check for alliance sign-ups or the user-groups page. One PleaseWaitDialog is shared by
 * all steps; its message changes per step, and a failing step dismisses and resets it.
 */
using System;
using System.Linq;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Graphics;
using Android.OS;
using Android.Runtime;
using Android.Text;
using Android.Text.Method;
using Android.Text.Style;
using Android.Views;
using Android.Views.InputMethods;
using Android.Widget;
using AndroidX.AppCompat.App;
using SolteLio;
using SolteLio.Applications.Services;
using SolteLio.Applications.SafeZoneApp.Services;
using SolteLio.Diagnostics;
using SolteLio.Linq;
using SolteLio.Messaging;
using SolteLio.Messaging.Stanzas;
using SolteLio.Messaging.Stanzas.Errors;
using SolteLio.Net;
using SolteLio.SafeZone.Users.Domain;
using SolteLio.SafeZone.Users.Protocol;
using SolteLio.SafeZone.Users.Service;
using SolteLio.UI;
using Google.Android.Material.Tabs;
using SafeZoneApp.UI.DataForm;
using SafeZoneApp.UI.PrivacyPolicy;
using SafeZoneApp.UI.VerifyEmail;
using SafeZoneApp.UI.Welcome;
using AlertDialog = AndroidX.AppCompat.App.AlertDialog;
using Toolbar = AndroidX.AppCompat.Widget.Toolbar;
using System.IO;
using System.Collections.Generic;
using SolteLio.Applications;
using System.Threading.Tasks;
using SolteLio.Threading.Tasks;

namespace SafeZoneApp.UI.SignUp
{
    [Activity(
        Label = "@string/SignUpActivityTitle",
        Icon = "@drawable/Icon",
        RoundIcon = "@drawable/RoundIcon",
        Theme = "@style/SolteLioTheme.Light",
        ScreenOrientation = ScreenOrientation.Portrait)]
    public class SignUpActivity : SolteLioActivity
    {
        private Android.Views.View _buttonPanel;
        /// <summary>
        /// Replaced wholesale by CreateViews; the initial empty list means Validate, PhotoView and
        /// OnSaveInstanceState see an empty form rather than null before then.
        /// </summary>
        private IList<IDataFormView> _safeZoneFieldViews = new List<IDataFormView>();
        private DataFormViewAdapter _fieldViewAdapter;
        private LinearLayout _formPanel;
        private PleaseWaitDialog _pleaseWaitDialog;
        /// <summary>
        /// Parsed from the "signUpInfo" extra in OnCreate; after validation the sign-up request is
        /// built from its Fields.
        /// </summary>
        private XSafeZoneUserSignUpInfo _signUpInfo;
        /// <summary>
        /// SAML token from the optional "signUpToken" extra; null for ordinary sign-ups, and a
        /// non-null value selects the token exchange in OnSignUpCompleted.
        /// </summary>
        private string _signUpToken;
        /// <summary>
        /// Password captured in OnEulaAccepted before the request's Fields.Password is cleared,
        /// then used to set password credentials once sign-up succeeds.
        /// </summary>
        private string _signUpPassword;

        public static Intent CreateIntent([NotNull] Context context,
            [XValid] XSafeZoneUserSignUpInfo signUpInfo)
        {
            var intent = new Intent(context, typeof(SignUpActivity));
            // The info travels in its string form and is parsed back with XFragment.Parse in
            // OnCreate.
            intent.PutExtra("signUpInfo", signUpInfo.ToString());
            return intent;
        }

        public static Intent CreateIntentToken([NotNull] Context context,
            [XValid] XSafeZoneUserSignUpInfo signUpInfo, [NotEmpty] string samlToken)
        {
            var intent = new Intent(context, typeof(SignUpActivity));
            intent.PutExtra("signUpInfo", signUpInfo.ToString());
            // Only this factory sets "signUpToken"; with CreateIntent the extra is absent and
            // reads back as null.
            intent.PutExtra("signUpToken", samlToken);
            return intent;
        }

        /// <summary>
        /// A new AsyncOptions on each access, tied to the dialog's cancellation token at that
        /// moment, so requests can be cancelled through the dialog.
        /// </summary>
        private AsyncOptions AsyncOptions => new AsyncOptions(_pleaseWaitDialog.CancellationToken);

        private IUserClientService UserClientService => Resolve<IUserClientService>();

        private ISignInService SignInService => Resolve<ISignInService>();

        private ISafeZoneService SafeZoneService => Resolve<ISafeZoneService>();
        
        private ISafeZoneAppTelemetryService TelemetryService => Resolve<ISafeZoneAppTelemetryService>();
        
        private IHardwareInfoService HardwareInfoService => Resolve<IHardwareInfoService>();

        private bool Validate()
        {
            // All stops at the first view that fails, so views after it are neither validated nor
            // stored on that pass; an empty list counts as valid.
            return _safeZoneFieldViews.All(x => x.ValidateAndStore(true));
        }

        /// <summary>
        /// The first photo input view, or null when the form has none; it is searched again on each
        /// access.
        /// </summary>
        private DataFormPhotoInputView PhotoView
            => _safeZoneFieldViews.FirstOrDefault(view => view is DataFormPhotoInputView) as DataFormPhotoInputView;

        private void CreateViews()
        {
            // The views are created for the sign-up info's fields and are added to the form panel
            // further down.
            _safeZoneFieldViews = _fieldViewAdapter.CreateViews(_signUpInfo, _formPanel).ToList();

            // When mobile phone conditions are required, the conditions text under the mobile
            // number field is made visible, and its links are routed through
            // EulaLinkMovementMethod so that its first link opens the EULA.
            if (_signUpInfo.IsMobilePhoneConditionsRequired)
            {
                var mobileNumberInputView = (DataFormMobileNumberInputView)_safeZoneFieldViews
                    .FirstOrDefault(x => x.DataField.Name == XSafeZoneUserFields.MobilePhone.Name);

                if (mobileNumberInputView != null)
                {
                    var textView = mobileNumberInputView.Conditions;
                    textView.MovementMethod = new EulaLinkMovementMethod(textView, _signUpInfo.EulaUrl);
                    textView.Visibility = ViewStates.Visible;
                }
            }

            _safeZoneFieldViews.ForEach(x =>
            {
                // Each view fills the panel width and takes its own height.
                _formPanel.AddView(x.View, ViewGroup.LayoutParams.MatchParent, ViewGroup.LayoutParams.WrapContent);
            });

            // E-mail address cannot be modified
            var emailAddressInputView = (DataFormTextSingleInputView)_safeZoneFieldViews
                .FirstOrDefault(x => x.DataField.Name == XSafeZoneUserFields.EmailAddress.Name);
            // The form must contain an email field, because the cast result is used without a null
            // check. The field shows the sign-up address and is disabled, with dark grey text on a
            // light grey background, to mark it read-only.
            emailAddressInputView.TextField.Text = _signUpInfo.EmailAddress;
            emailAddressInputView.TextField.Enabled = false;
            emailAddressInputView.TextField.SetTextColor(new Color(51, 51, 51));
            emailAddressInputView.View.SetBackgroundColor(new Color(204, 204, 204));
            
            // Both panels were set to Gone in OnCreate and become visible only once the form is
            // built.
            _buttonPanel.Visibility = ViewStates.Visible;
            _formPanel.Visibility = ViewStates.Visible;
        }

        private void OnSignInButtonClick(object sender, EventArgs e)
        {
            // Validation runs here and again in OnEulaAccepted, which is also reached from
            // OnActivityResult.
            if (Validate())
            {
                var eulaUrl = _signUpInfo.EulaUrl;
                if (eulaUrl != null)
                {
                    // Accept EULA first
                    var intent = SignUpEulaActivity.CreateIntent(this, eulaUrl);
                    // Request code 6 is matched in OnActivityResult; only an Ok result continues
                    // to OnEulaAccepted.
                    StartActivityForResult(intent, 6);
                }
                else
                {
                    OnEulaAccepted();
                }
            }
            else
            {
                Toast.MakeText(this, Resources.GetString(Resource.String.FieldValidationError),
                    ToastLength.Short).Show();
            }
        }

        private void OnEulaAccepted()
        {
            // Hide the keyboard, if visible
            if (CurrentFocus != null)
            {
                var imm = (InputMethodManager)GetSystemService(InputMethodService);
                imm.HideSoftInputFromWindow(CurrentFocus.WindowToken, HideSoftInputFlags.NotAlways);
            }
            if (Validate())
            {
                // The dialog is shown only after validation passes; a failure shows just a toast.
                _pleaseWaitDialog.Message = Resources.GetString(Resource.String.PleaseWaitSendingSignUpRequest);
                _pleaseWaitDialog.Show();

                // Create the sign-up request
                var signUpRequest = new XSafeZoneUserSignUp
                {
                    SafeZoneId = _signUpInfo.SafeZoneId,
                    AcceptedEula = _signUpInfo.EulaUrl,
                    EmailAddress = _signUpInfo.Fields.EmailAddress,
                    Fields = _signUpInfo.Fields,
                    Password = _signUpInfo.Fields.Password == null
                        ? null
                        : SafeZoneUserPassword.CreatePassword(_signUpInfo.Fields.Password),
                    SamlToken = _signUpToken
                };

                // NOTE E-mail + passwords no longer sent
                signUpRequest.Fields.EmailAddress = null;
                // Clears the same Fields object held by _signUpInfo. A second submit sends null
                // for both. OnSignUpCompleted reads the password kept in _signUpPassword.
                _signUpPassword = signUpRequest.Fields.Password ?? _signUpPassword;
                signUpRequest.Fields.Password = null;

                // Strip the metadata from the data form to reduce bandwidth
                signUpRequest.DataForm = signUpRequest.DataForm.WithoutMetadata(true, true);

                // The sign-up result continues into OnSignUpCompleted; the wait dialog stays open
                // until a later step dismisses it.
                UserClientService.UserClient.SignUpAsync(signUpRequest, AsyncOptions).ContinueOnContext(OnSignUpCompleted);
            }
            else
            {
                Toast.MakeText(this, Resources.GetString(Resource.String.FieldValidationError),
                    ToastLength.Short).Show();
            }
        }

        protected override void OnActivityResult(int requestCode, [GeneratedEnum] Result resultCode, Intent data)
        {
            // Code 1 brings a cropped photo whose path is in the "data" extra, code 6 is the EULA
            // result, and any other code goes to the base class.
            if (requestCode == 1 && resultCode == Result.Ok) // cropped photo returned by android cropper
                OnRequestCroppedPhotoComplete(data);
            else if (requestCode == 6) // request EULA
            {
                // A non-Ok EULA result is ignored, leaving the form filled in but unsent.
                if (resultCode == Result.Ok)
                {
                    OnEulaAccepted();
                }
            }
            else
            {
                base.OnActivityResult(requestCode, resultCode, data);
            }
        }

        private void OnCancelButtonClick(object sender, EventArgs eventArgs)
        {
            // Hide the keyboard, if visible
            if (CurrentFocus != null)
            {
                var imm = (InputMethodManager)GetSystemService(InputMethodService);
                imm.HideSoftInputFromWindow(CurrentFocus.WindowToken, HideSoftInputFlags.NotAlways);
            }

            // Confirm if the user wants to cancel the sign up
            using (var builder = new AlertDialog.Builder(new Android.Views.ContextThemeWrapper(this, Resource.Style.SafeZone_MaterialAlertDialog)))
            {
                builder.SetTitle(Resources.GetString(Resource.String.SignUpFormConfirmCancelTitle));
                builder.SetMessage(Resources.GetString(Resource.String.SignUpFormConfirmCancelMessage));
                // Yes records the cancellation; without saved credentials it opens the Welcome
                // page, otherwise it returns through OnBackPressed.
                builder.SetPositiveButton(Resources.GetString(Resource.String.Yes), delegate
                {
                    TelemetryService.OnSignUpCanceled();
                    if (!SignInService.HasSavedCredentials)
                    {
                        StartActivity(WelcomeActivity.CreateIntent(this));
                    }
                    else
                    {
                        // Go back to the previous page if the user is already signed in. e.g. ask setting alliance right
                        OnBackPressed();
                    }
                });
                // The negative button only closes the dialog.
                builder.SetNegativeButton(Resources.GetString(Resource.String.BackButtonTitle), delegate { });
                builder.Create().Show();
            }
        }

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            // A null parse result ends the activity with a generic error before the dialog or any
            // views are created.
            _signUpInfo = XFragment<XSafeZoneUserSignUpInfo>.Parse(Intent.GetStringExtra("signUpInfo"));
            _signUpToken = Intent.GetStringExtra("signUpToken");
            if (_signUpInfo == null)
            {
                Toast.MakeText(this, Resource.String.GenericErrorMessage, ToastLength.Short).Show();
                Finish();
                return;
            }

            // Telemetry counts the presentation only on first creation, not when the activity is
            // recreated from saved state.
            if (savedInstanceState == null)
            {
                // Saved instance state handled by 'Welcome'
                TelemetryService.OnSignUpPresented();
            }
            
            // Created before the views so every later step can share it; OnStop dismisses it and
            // OnDestroy disposes it.
            _pleaseWaitDialog = new PleaseWaitDialog(this) { OwnerActivity = this };

            // Create our GUI, and attach Toolbar (which also gives us wide support)
            SetContentView(Resource.Layout.SignUpForm);
            SetToolbar(FindViewById<Toolbar>(Resource.Id.toolbar));
            SupportActionBar.SetDisplayHomeAsUpEnabled(true);

            _fieldViewAdapter = new DataFormViewAdapter(this);

            // Create interface GUI elements
            var cancelButton = FindViewById(Resource.Id.btSignUpCancel);
            var privacyLink = FindViewById(Resource.Id.btPrivacyLink);
            var signInButton = FindViewById(Resource.Id.btSignUpSignIn);
            _formPanel = FindViewById<LinearLayout>(Resource.Id.signUpFormLayout);
            _buttonPanel = FindViewById(Resource.Id.panelSignUpFormButtons);
            _formPanel.Visibility = ViewStates.Gone;
            _buttonPanel.Visibility = ViewStates.Gone;

            // Hook up event handlers
            cancelButton.Click += OnCancelButtonClick;
            privacyLink.Click += OnPrivacyLinkClick;
            signInButton.Click += OnSignInButtonClick;
            
            // Create SafeZone-specific views
            CreateViews();

            // Restore state
            if (savedInstanceState != null)
            {
                // Restoring must follow CreateViews, because state is applied to the newly created
                // views, keyed by SafeZoneId as in OnSaveInstanceState.
                foreach (var view in _safeZoneFieldViews)
                {
                    // Restore any user data that was being modified
                    DataFormStateStore.RestoreViewState(savedInstanceState, _signUpInfo.SafeZoneId, view);
                }
            }
        }

        protected override void OnDestroy()
        {
            base.OnDestroy();
            // Still null when OnCreate returned early for a missing sign-up info, hence the
            // null-conditional call.
            _pleaseWaitDialog?.Dispose();
        }

        private void OnGetTokenCompleted(Task<XSafeZoneUserToken> task)
        {
            if (task.IsRanToCompletion())
            {
                // The returned user id and token become the credentials before the photo upload is
                // started.
                SignInService.SetCredentialsToken(task.Result.UserId, task.Result.Token);

                _pleaseWaitDialog.Message = _pleaseWaitDialog.Message = Resources.GetString(Resource.String.PleaseWaitPleaseWait);
                // Ignore save state so we ensure the dialog cannot be closed
                UIHelper.ContinueOnContextSafe(UploadPhotoAsync(AsyncOptions), OnUploadPhotoCompleted);
            }
            else
            {
                // Any failure or cancellation ends the chain here; only a fault shows an error.
                _pleaseWaitDialog.Dismiss();
                _pleaseWaitDialog.Reset();

                if (task.IsFaulted)
                {
                    Toasts.ShowError(this, task.Exception, ToastLength.Long);
                }
            }
        }

        private void OnSignUpCompleted(Task<XSafeZoneUserSignUp> task)
        {
            // Saved credentials mean a user is already signed in, so the token steps are skipped
            // and the chain goes straight to the photo upload.
            if (task.IsRanToCompletion())
            {
                // We weren't already signed in (e.g. updating existing registration)
                if (!SignInService.HasSavedCredentials)
                {
                    // Set the connecting status
                    _pleaseWaitDialog.Message = _pleaseWaitDialog.Message = Resources.GetString(Resource.String.PleaseWaitPleaseWait);
                    _pleaseWaitDialog.Show();

                    // Handle SAML sign-ups without a password, as we need a token
                    if (_signUpToken != null)
                    {
                        // The SAML path requests a token with the sign-up token. The password path
                        // first sets password credentials from _signUpPassword and the returned
                        // user id. Both continue into OnGetTokenCompleted.
                        UIHelper.ContinueOnContextSafe(
                            UserClientService.UserClient.GetTokenAsync(_signUpToken, ApplicationIds.SafeZoneAppId, HardwareInfoService.DeviceId, AsyncOptions),
                            OnGetTokenCompleted);
                    }
                    else
                    {
                        // 'Login' to ourselves as the user
                        SignInService.SetCredentialsPassword(task.Result.UserId, _signUpPassword);
                        UIHelper.ContinueOnContextSafe(
                            UserClientService.UserClient.GetTokenAsync(ApplicationIds.SafeZoneAppId, HardwareInfoService.DeviceId, AsyncOptions),
                            OnGetTokenCompleted);
                    }
                }
                else
                {
                    // Ignore save state so we ensure the dialog cannot be closed
                    UIHelper.ContinueOnContextSafe(UploadPhotoAsync(AsyncOptions), OnUploadPhotoCompleted);
                }
            }
            else
            {
                _pleaseWaitDialog.Dismiss();
                _pleaseWaitDialog.Reset();

                if (task.IsFaulted)
                {
                    // A stanza Conflict error from sign-up is shown as the email-in-use message;
                    // any other fault goes to the generic error toast.
                    var exception = task.Exception.FirstOrDefault<XStanzaErrorException>();
                    if (exception != null && exception.StanzaError.ConditionEquals(XStanzaErrors.Conflict))
                        ShowValidationError(Resources.GetString(Resource.String.EmailAddressInUse));
                    else
                        Toasts.ShowError(this, task.Exception, ToastLength.Long);
                }
            }
        }

        private async Task UploadPhotoAsync(AsyncOptions asyncOptions)
        { 
            // With no photo view or no chosen file there is nothing to upload, and the task
            // completes at once so the chain continues.
            if (PhotoView == null || string.IsNullOrEmpty(PhotoView.Filename))
            {
                return;
            }
            
            try
            {
                _pleaseWaitDialog.Message = Resources.GetString(Resource.String.PleaseWaitUploadingPhoto);
                _pleaseWaitDialog.Show();

                // The file is passed as a factory that opens it for reading, with the content type
                // fixed to JPEG and no progress reporter.
                await UserClientService.UserClient.UpdateUserPhotoAsync(_signUpInfo.SafeZoneId,
                    () => File.OpenRead(PhotoView.Filename),
                    "image/jpeg",
                    asyncOptions.With((IProgress<StreamProgress>)null));
            }
            catch (Exception ex)
            {
                // The error is logged and rethrown, so the returned task still faults.
                this.Tracer().With(ex).Error("Error uploading photo");
                throw;
            }
        }        

        public override bool OnOptionsItemSelected([NotNull] IMenuItem item)
        {
            // Respond to the action bar's Up/Home button
            if (item.ItemId == Android.Resource.Id.Home)
            {
                // Finish the activity
                Finish();
                // Up finishes this activity rather than navigating to a parent.
                return true;
            }

            return base.OnOptionsItemSelected(item);
        }

        private void OnPrivacyLinkClick(object sender, EventArgs e)
        {
            StartActivity(new Intent(this, typeof(SafeZoneAppPrivacyPolicyActivity)));
        }

        private void OnRequestCroppedPhotoComplete([NotNull] Intent data)
        {
            // Return the image path
            var filename = data.Extras?.GetString("data");
            // The path is applied only when the result carries one and the form has a photo view.
            if (filename != null && PhotoView != null)
                PhotoView.Filename = filename;
        }

        protected override void OnSaveInstanceState(Bundle outState)
        {
            // Save any form data
            foreach (var view in _safeZoneFieldViews)
            {
                // Saved per view, keyed by SafeZoneId, matching the restore in OnCreate.
                DataFormStateStore.SaveSafeZoneViewState(outState, _signUpInfo.SafeZoneId, view);
            }

            base.OnSaveInstanceState(outState);
        }

        protected override void OnStop()
        {
            base.OnStop();
            // Each stop closes and resets the dialog, whatever step is running.
            _pleaseWaitDialog.Dismiss();
            _pleaseWaitDialog.Reset();
        }

        private void OnUploadPhotoCompleted(Task task)
        {
            // Navigate to the next step
            if (_signUpInfo.IsAlliance)
            {
                // Alliance sign-ups check the sign-in status next; other sign-ups close the dialog
                // and go to user-group selection for the same SafeZone and address.
                _pleaseWaitDialog.Message = _pleaseWaitDialog.Message = Resources.GetString(Resource.String.PleaseWaitCheckingSignUpStatus);
                _pleaseWaitDialog.Show();

                UIHelper.ContinueOnContextSafe(
                    UserClientService.UserClient.GetSignInStatusAsync(_signUpInfo.SafeZoneId, AsyncOptions),
                    OnGetSignInStatusCompleted);
            }
            else
            {
                _pleaseWaitDialog.Dismiss();
                _pleaseWaitDialog.Reset();

                StartActivity(SignUpUserGroupsActivity.CreateIntent(
                    this,
                    _signUpInfo.SafeZoneId,
                    _signUpInfo.EmailAddress));
            }
        }

        private void OnGetSignInStatusCompleted(Task<XSafeZoneUserSignInStatus> task)
        {
            // The dialog closes before any branch, so this is the last step of the chain.
            _pleaseWaitDialog.Dismiss();
            _pleaseWaitDialog.Reset();

            if (task.IsRanToCompletion())
            {
                // A registered user either has credentials saved and is signed in or, when
                // credentials already existed, gets the SafeZone user refreshed; both cases then
                // open the main screen. An unregistered user goes to email verification.
                if (task.Result.IsRegistered)
                {
                    if (!SignInService.HasSavedCredentials)
                    {
                        SignInService.SaveCredentials();
                        SignInService.SignIn();
                    }
                    else
                    {
                        // Refresh the SafeZone user
                        SafeZoneService.Refresh();
                    }

                    // Welcome to SafeZone powered by SolteLio
                    var intent = WelcomeActivity.CreateNavigateToMainIntent(this);
                    StartActivity(intent);
                }
                else
                {
                    // Go to email verification
                    var intent = VerifyEmailActivity.CreateIntent(this,
                        _signUpInfo.SafeZoneId,
                        _signUpInfo.EmailAddress);

                    StartActivity(intent);
                }
            }
            else
            {
                if (task.IsFaulted)
                {
                    Toasts.ShowError(this, task.Exception, ToastLength.Long);
                }
            }
        }

        private void ShowValidationError(string message)
        {
            // A long toast is used for server-side validation failures such as an address that is
            // already in use.
            Toast.MakeText(this, message, ToastLength.Long).Show();
        }

        /// <summary>
        /// Link handling for the mobile phone conditions text: on each touch it moves the EULA URL
        /// onto the range of the first link, so tapping that link opens the EULA.
        /// </summary>
        private class EulaLinkMovementMethod : LinkMovementMethod
        {
            private readonly TextView _mobilePhoneConditions;
            private readonly URLSpan _eulaSpan;

            public EulaLinkMovementMethod(TextView mobilePhoneConditions, Uri eulaUri)
            {
                _mobilePhoneConditions = mobilePhoneConditions;
                // A null EULA URL leaves the normal link behaviour unchanged.
                _eulaSpan = eulaUri == null ? null : new URLSpan(eulaUri.ToString());
            }

            public override bool OnTouchEvent(TextView widget, ISpannable buffer, MotionEvent e)
            {
                // HACK Link sizes are wrong in the editable buffer so the first is replaced with the eula when found
                if (_eulaSpan != null)
                {
                    if (buffer is SpannableString spannableString)
                    {
                        var urlSpans = _mobilePhoneConditions.GetUrls();
                        if (urlSpans != null && !urlSpans.IsEmpty())
                        {
                            // HACK Replace the first link found with the eula
                            var urlSpan = urlSpans[0];
                            var start = spannableString.GetSpanStart(urlSpan);
                            var end = spannableString.GetSpanEnd(urlSpan);
                            var flags = spannableString.GetSpanFlags(urlSpan);
                            // Negative positions mean the span is not in this buffer, so nothing
                            // is replaced.
                            if (start >= 0 && end >= 0)
                            {
                                spannableString.RemoveSpan(urlSpan);
                                // The EULA span is removed first so it is never attached twice.
                                // After the first touch it is itself the first URL, and the swap
                                // reapplies it at the same range.
                                spannableString.RemoveSpan(_eulaSpan);
                                spannableString.SetSpan(_eulaSpan, start, end, flags);
                            }
                        }
                    }
                }

                // The base method then handles the tap with the updated spans.
                return base.OnTouchEvent(widget, buffer, e);
            }
        }
    }
}
