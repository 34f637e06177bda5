/*
 * Base for password sign-in screens: a subclass supplies only the layout, and the email comes from
 * the "emailAddress" extra. LogIn puts the email and password into the credentials provider and
 * asks for the sign-in status. A pending or registered user whose status lists this app's ID gets
 * a token and continues to main or email verification. A user in the pre state goes through
 * sign-up info lookups to the sign-up screen. Each step continues on the UI context and shares
 * _signInStatus and PleaseWaitDialog. Every failure branch dismisses and resets the dialog, and a
 * credentials-invalidated event shows SignInFailedDialogFragment.
 */
using System;
using AndroidX.AppCompat.App;
using AndroidX.AppCompat.Widget;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.OS;
using Android.Runtime;
using Android.Text;
using Android.Text.Method;
using Android.Views;
using Android.Views.InputMethods;
using Android.Widget;
using Java.Lang;
using AndroidApp = Android.App.Application;
using AndroidX.Fragment.App;
using Galraria.Nao.Wrapper;
using SolteLio;
using SolteLio.Applications;
using SolteLio.Applications.Services;
using SolteLio.Messaging;
using SolteLio.Messaging.Modules.DataForms.Protocol;
using SolteLio.Messaging.Modules.Sasl.Protocol;
using SolteLio.Net;
using SolteLio.Reactive;
using SolteLio.SafeZone.Users;
using SolteLio.SafeZone.Users.Protocol;
using SolteLio.SafeZone.Users.Protocol.SignUp;
using SolteLio.SafeZone.Users.Service;
using SolteLio.Threading.Tasks;
using SolteLio.UI;
using SolteLio.Linq;
using SolteLio.Applications.SafeZoneApp.Services;
using SafeZoneApp.UI.SignUp;
using SafeZoneApp.UI.VerifyEmail;
using SafeZoneApp.UI.Welcome;

namespace SafeZoneApp.UI.SignIn
{
	public abstract class SignInActivityBase : SolteLioActivityLegacy
	{
		/// <summary>
		/// Read from the "emailAddress" intent extra in OnCreate. If it is missing, the activity
		/// finishes right away.
		/// </summary>
		protected SolteLio.Net.EmailAddress EmailAddress { get; private set; }

		/// <summary>
		/// Drives the sign-in button's Enabled state through the binding set up in OnCreate. It is
		/// re-evaluated on every password text change.
		/// </summary>
		private bool CanLogIn
		{
			get
			{
				if (_passwordEditText.Text.Length == 0)
				{
					return false;
				}

				if (_passwordEditText.Text.Length == 0)
				{
					return false;
				}

				return true;
			}
		}

		private IDisposable _credentialsInvalidatedSubscription;
		private TextView _emailTextView;
		/// <summary>
		/// Holds the committed password, or null when the field was empty at the last commit. LogIn
		/// runs only while this is non-null.
		/// </summary>
		private string _password;
		private EditText _passwordEditText;
		private View _passwordInvalidImageView;
		private View _privacyButton;
		private View _signInButton;
		/// <summary>
		/// Result of the last status query, kept so OnGetTokenCompleted can choose between main and
		/// email verification. On recreation it is parsed back from the saved "signInStatus"
		/// string.
		/// </summary>
		private XSafeZoneUserSignInStatus _signInStatus;

		private readonly Disposable _disposable = new Disposable();

		protected override void Dispose(bool disposing)
		{
			if (_disposable.Guard())
			{
				using (_disposable)
				{
				}
			}
			base.Dispose(disposing);
		}

		protected abstract int GetLayoutResourceId();

		protected PleaseWaitDialog PleaseWaitDialog { get; private set; }

		/// <summary>
		/// A new options object is built on each access, carrying the wait dialog's cancellation
		/// token so that pending requests are tied to that dialog.
		/// </summary>
		protected SolteLio.Threading.Tasks.AsyncOptions AsyncOptions =>
			new SolteLio.Threading.Tasks.AsyncOptions(PleaseWaitDialog.CancellationToken);

		/// <summary>
		/// Each service is fetched from the current static services instance on every access rather
		/// than cached.
		/// </summary>
		static AndroidSafeZoneAppStaticServices Services => AndroidSafeZoneAppStaticServices.Current;
		static IUserClientService UserClientService => Services.UserClientService;
		static ICredentialsProviderService CredentialsProviderService => Services.CredentialsProviderService;
		static ISafeZoneAppTelemetryService TelemetryService => Services.TelemetryService;
		static ISignInService SignInService => Services.SignInService;
		static IHardwareInfoService HardwareInfoService => Services.HardwareInfoService;
		static ISafeZoneAppI18nService I18nService => Services.I18nService;

		/// <summary>
		/// The button is disabled to block a second submit while the query runs, and the
		/// credentials are in the provider before the status query is issued. The result is
		/// delivered to OnGetSignInStatusCompleted on the UI context.
		/// </summary>
		private void LogIn()
		{
			_signInButton.Enabled = false;
			PleaseWaitDialog.Message = Resources.GetString(Resource.String.SignInWaitDialogSignInMessage);
			PleaseWaitDialog.Show();

			CredentialsProviderService.CredentialsProvider.SetCredentials(EmailAddress, _password);

			UIHelper.ContinueOnContextSafe<XSafeZoneUserSignInStatus>(
				XSafeZoneUserSignInStatusQueries.GetSignInStatusAsync(UserClientService.UserClient, AsyncOptions),
				OnGetSignInStatusCompleted);
		}

		protected override void OnCreate(Bundle savedInstanceState)
		{
			base.OnCreate(savedInstanceState);

			EmailAddress = (SolteLio.Net.EmailAddress)Intent.GetStringExtra("emailAddress");
			if (EmailAddress == (SolteLio.Net.EmailAddress)null)
			{
				Toast.MakeText(this, Resource.String.ErrorGeneric, ToastLength.Short).Show();
				Finish();
				return;
			}

			// Telemetry records the presentation only on first creation, not when the activity is
			// recreated from saved state.
			if (savedInstanceState == null)
			{
				TelemetryService.OnSignInPresented();
			}
			else
			{
				_signInStatus = savedInstanceState.GetString("signInStatus")?.To(XSafeZoneUserSignInStatus.Parse);
			}
			SetContentView(GetLayoutResourceId());
			SetToolbar(FindViewById<AndroidX.AppCompat.Widget.Toolbar>(Resource.Id.Toolbar));
			SupportActionBar.SetDisplayHomeAsUpEnabled(true);

			_signInButton = FindViewById(Resource.Id.SignInButton);
			_privacyButton = FindViewById(Resource.Id.PrivacyButton);
			_emailTextView = FindViewById<TextView>(Resource.Id.EmailTextView);
			_passwordInvalidImageView = FindViewById(Resource.Id.PasswordInvalidImageView);
			_passwordEditText = FindViewById<EditText>(Resource.Id.PasswordEditText);

			_signInButton.Click += OnLogInButtonClick;
			_passwordEditText.TextChanged += OnPasswordEditTextChanged;
			_passwordEditText.EditorAction += OnPasswordEditTextEditorAction;
			UIHelper.Bind(this, x => nameof(this.CanLogIn), x => x.CanLogIn, x => _signInButton.Enabled = x);
			// Losing focus commits the password field's contents the same way as pressing sign-in.
			_passwordEditText.FocusChange += (object sender, View.FocusChangeEventArgs args) =>
			{
				if (!IsAlive)
				{
					return;
				}

				if (!args.HasFocus)
				{
					OnPasswordEditTextEnded();
				}
			};
			_privacyButton.Click += OnPrivacyLinkClick;

			_passwordEditText.SetTypeface(Typeface.Default, TypefaceStyle.Normal);
			_passwordEditText.TransformationMethod = new PasswordTransformationMethod();

			// Stored credentials are cleared before the invalidation subscription is made, so this
			// screen starts without a previous sign-in's credentials.
			SignInService.ClearCredentials();

			// OnMain delivers invalidation events on the main thread, where the handler touches
			// views and the dialog.
			_credentialsInvalidatedSubscription = AndroidSafeZoneAppStaticServices.Current.CredentialsProviderService.CredentialsProvider.CredentialsInvalidated
				.OnMain().Subscribe(OnSaslCredentialsProviderCredentialsInvalidated);

			_emailTextView.Text = (string)EmailAddress;
			_passwordEditText.RequestFocus();

			// The wait dialog is created last. LogIn, AsyncOptions, OnStop and all completion
			// handlers dereference it.
			PleaseWaitDialog = new PleaseWaitDialog(this) { OwnerActivity = this };
		}

		protected override void OnDestroy()
		{
			base.OnDestroy();

			_credentialsInvalidatedSubscription?.Dispose();

			PleaseWaitDialog?.Dispose();
		}

		/// <summary>
		/// The field is committed first, so a password typed without leaving the field is still
		/// used. The keyboard is hidden before the request starts.
		/// </summary>
		private void OnLogInButtonClick(object sender, EventArgs e)
		{
			OnPasswordEditTextEnded();

			if (CurrentFocus != null)
			{
				InputMethodManager inputMethodManager = (InputMethodManager)GetSystemService(Context.InputMethodService);
				inputMethodManager.HideSoftInputFromWindow(CurrentFocus.WindowToken, HideSoftInputFlags.NotAlways);
			}

			if (_password != null)
			{
				LogIn();
			}
		}

		/// <summary>
		/// On success, the user ID and token are stored, and the saved status decides the next
		/// step: registered users are saved, signed in and sent to main, and others go to email
		/// verification. On cancellation the dialog is closed silently, and a fault also shows its
		/// error.
		/// </summary>
		private void OnGetTokenCompleted(Task<XSafeZoneUserToken> task)
		{
			if (task.IsRanToCompletion())
			{
				SignInService.SetCredentialsToken(task.Result.UserId, task.Result.Token);

				if (_signInStatus.IsRegistered)
				{
					SignInService.SaveCredentials();
					SignInService.SignIn();
					StartActivity(WelcomeActivity.CreateNavigateToMainIntent(this));
				}
				else
				{
					StartActivity(VerifyEmailActivity.CreateIntent(this, EmailAddress));
				}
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

		private void OnGetSignInStatusCompleted(Task<XSafeZoneUserSignInStatus> task)
		{
			// The button is re-enabled first, whatever the outcome of the status query.
			_signInButton.Enabled = true;

			if (task.IsRanToCompletion())
			{
				_signInStatus = task.Result;

				if (_signInStatus.IsPending || _signInStatus.IsRegistered)
				{
					// A pending or registered user whose application IDs lack this app's ID stops
					// here with an access-denied toast, and no token is requested.
					if (!_signInStatus.ApplicationIds.Contains(ApplicationIds.SafeZoneAppId))
					{
						PleaseWaitDialog.Dismiss();
						PleaseWaitDialog.Reset();

						Toast.MakeText(this, GetString(Resource.String.ErrorSignInSafeZoneDoesNotPermitAccess), ToastLength.Long).Show();
						return;
					}

					PleaseWaitDialog.Message = PleaseWaitDialog.Message = Resources.GetString(Resource.String.SignInWaitDialogGetTokenMessage);
					PleaseWaitDialog.Show();

					UIHelper.ContinueOnContextSafe<XSafeZoneUserToken>(
						UserClientService.UserClient.GetTokenAsync(ApplicationIds.SafeZoneAppId, HardwareInfoService.DeviceId, AsyncOptions),
						OnGetTokenCompleted);
				}
				else if (_signInStatus.IsPre)
				{
					PleaseWaitDialog.Message = PleaseWaitDialog.Message = Resources.GetString(Resource.String.SignInWaitDialogGetSignUpInfoMessage);
					PleaseWaitDialog.Show();

					UIHelper.ContinueOnContextSafe<XSafeZoneUserSignUpInfos>(
						UserClientService.UserClient.GetSignUpInfosAsync(AsyncOptions),
						OnGetSignUpInfosCompleted);
				}
				else
				{
					PleaseWaitDialog.Dismiss();
					PleaseWaitDialog.Reset();

					Toast.MakeText(this, Resource.String.ErrorSignInStatusUnknown, ToastLength.Short).Show();
				}
			}
			else
			{

				if (task.IsFaulted)
				{
					Toasts.ShowError(this, task.Exception, ToastLength.Long);
				}

				PleaseWaitDialog.Dismiss();
				PleaseWaitDialog.Reset();
			}
		}

		/// <summary>
		/// A missing email on the sign-up info is filled with the entered one. A required email
		/// field comes first, then a password field only when IsPasswordRequired is true (null
		/// counts as false), then the form's own fields. For example, two server fields plus a
		/// required password give email, password and those two.
		/// </summary>
		private void OnGetSignUpInfoCompleted(Task<XSafeZoneUserSignUpInfo> task)
		{
			PleaseWaitDialog.Dismiss();
			PleaseWaitDialog.Reset();

			if (task.IsRanToCompletion())
			{
				var signUpInfo = task.Result;
				signUpInfo.EmailAddress ??= EmailAddress;
				var emailAddressField = XSafeZoneUserFields.EmailAddress.WithValue(signUpInfo.EmailAddress)
					.AsRequired();
				emailAddressField.Label = I18nService.FormLabelEmail;
				var fields =  new List<XDataField>()
				{
					emailAddressField
				};
				if (signUpInfo.IsPasswordRequired == true)
				{
					var passwordField = XSafeZoneUserFields.Password
						.AsRequired();
					passwordField.Label = I18nService.FormLabelPassword;
					fields.Add(passwordField);

				}
				signUpInfo.DataForm.Fields = fields.Append(signUpInfo.DataForm.Fields).ToArray();

				StartActivity(SignUpActivity.CreateIntent(this, signUpInfo));
			}
			else
			{
				if (task.IsFaulted)
				{
					Toasts.ShowError(this, task.Exception, ToastLength.Long);
				}
			}
		}

		/// <summary>
		/// The info whose email matches the entered address is preferred, then the first entry; an
		/// empty list shows a generic error. The wait dialog stays open while the chosen info's
		/// full details are fetched by SafeZoneId.
		/// </summary>
		private void OnGetSignUpInfosCompleted(Task<XSafeZoneUserSignUpInfos> task)
		{
			if (task.IsRanToCompletion())
			{
				var signUpInfo = task.Result.FirstOrDefault(x => x.EmailAddress == EmailAddress) ??
					task.Result.FirstOrDefault();
				if (signUpInfo == null)
				{
					PleaseWaitDialog.Dismiss();
					PleaseWaitDialog.Reset();

					Toast.MakeText(this, GetString(Resource.String.ErrorGeneric), ToastLength.Long).Show();
					return;
				}

				UIHelper.ContinueOnContextSafe<XSafeZoneUserSignUpInfo>(
					UserClientService.UserClient.GetSignUpInfoAsync(signUpInfo.SafeZoneId, AsyncOptions),
						OnGetSignUpInfoCompleted);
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

		public override bool OnOptionsItemSelected(IMenuItem item)
		{
			if (item.ItemId == Android.Resource.Id.Home)
			{
				Finish();
				return true;
			}

			return base.OnOptionsItemSelected(item);
		}

		private void OnPasswordEditTextChanged(object sender, TextChangedEventArgs e)
		{
			// The invalid marker is hidden as soon as any text is typed, instead of waiting for
			// the next commit.
			if ((_passwordInvalidImageView.Visibility == ViewStates.Visible) && (_passwordEditText.Text.Length > 0))
			{
				_passwordInvalidImageView.Visibility = ViewStates.Invisible;
			}
			UIHelper.OnPropertyChanged(nameof(this.CanLogIn));
		}

		private void OnPasswordEditTextEditorAction(object sender, TextView.EditorActionEventArgs e)
		{
			// The keyboard's Done action runs the same path as tapping the sign-in button, with
			// null sender and arguments.
			if (e.ActionId == Android.Views.InputMethods.ImeAction.Done)
			{
				OnLogInButtonClick(null, null);
				e.Handled = true;
			}

			e.Handled = false;
		}

		/// <summary>
		/// Commits the field into _password. An empty field sets it to null and shows the invalid
		/// marker, which also stops LogIn.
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
			StartActivity(new Intent(this, typeof(UI.PrivacyPolicy.SafeZoneAppPrivacyPolicyActivity)));
		}

		/// <summary>
		/// Rejected credentials end the current attempt: the dialog closes, the button comes back
		/// and the failure is shown. The fragment is not shown while the activity is finishing.
		/// </summary>
		private void OnSaslCredentialsProviderCredentialsInvalidated(XSaslFailure failure)
		{
			if (!IsAlive)
			{
				return;
			}

			PleaseWaitDialog.Dismiss();
			PleaseWaitDialog.Reset();

			_signInButton.Enabled = true;

			if (!IsFinishing)
			{
				new SignInFailedDialogFragment(failure).Show(SupportFragmentManager, "dialog");
			}
		}

		/// <summary>
		/// Leaving the screen re-enables the button and resets the wait dialog, so coming back
		/// never finds it stuck in a waiting state.
		/// </summary>
		protected override void OnStop()
		{
			base.OnStop();

			_signInButton.Enabled = true;

			PleaseWaitDialog.Dismiss();
			PleaseWaitDialog.Reset();
		}
	}
}
