/*
 * Hosts the web-based SAML sign-in page for one email address and sign-in URL, both passed in as
 * intent extras. OnCreate validates the extras, stores them for the Url override, creates the two
 * operation dialogs and clears WebView cookies before the base activity starts. When the loaded
 * page's title is the completion marker, OnPageLoadFinished reads a token and a sign-up flag by
 * JavaScript and hands them to the view model. The view model then raises one of three navigation
 * events, and OnBind routes each to a handler that opens the next screen and finishes this one.
 */
using Android.App;
using Android.Content;
using Android.Net.Http;
using Android.OS;
using Android.Runtime;
using Android.Widget;
using AndroidX.AppCompat.App;
using SolteLio.Applications.Forms.WebView;
using SolteLio.Applications.SafeZoneApp.Screens.Saml;
using SolteLio.Diagnostics;
using SolteLio.UI;
using Java.Lang;
using SafeZoneApp.UI.SignUp;
using SafeZoneApp.UI.Welcome;
using AndroidApp = Android.App.Application;

namespace SafeZoneApp.UI.SignIn
{
	[Activity(Label = "@string/SignInActivityTitle", Icon = "@drawable/Icon", RoundIcon = "@drawable/RoundIcon", Theme = "@style/SolteLioTheme.Dark", ScreenOrientation = Android.Content.PM.ScreenOrientation.Portrait)]
	public class SamlActivity : SafeZoneAppWebViewActivity<SamlViewModel>
	{
		/// <summary>
		/// Removes every cookie from the process-wide WebView cookie store and flushes the change,
		/// so the SAML page cannot reuse a session left by an earlier sign-in.
		/// </summary>
		private static void ClearCookies()
		{
			Android.Webkit.CookieManager.Instance.RemoveAllCookies(null);
			Android.Webkit.CookieManager.Instance.Flush();
		}

		/// <summary>
		/// The extras are stored as strings under the same keys that OnCreate reads back. The email
		/// goes through its string conversion and the URL through ToString.
		/// </summary>
		public static Intent CreateIntent(Context context,
			SolteLio.Net.EmailAddress emailAddress,
			System.Uri signInUrl)
		{
			var intent = new Intent(context, typeof(SamlActivity));
			intent.PutExtra("emailAddress", (string)emailAddress);
			intent.PutExtra("signInUrl", signInUrl.ToString());
			return intent;
		}

		protected override string PageTitle =>
			Resources.GetString(Resource.String.SignInActivityTitle);

		protected override string Url => _url;

		private BlockingOperationDialog _blockingOperationDialog;
		private FailedOperationDialog _failedOperationDialog;

		private SolteLio.Net.EmailAddress _emailAddress;
		private string _url;

		/// <summary>
		/// Each navigation handler starts its target activity and then finishes this one, so Back
		/// cannot return to the completed SAML page.
		/// </summary>
		private bool HandleSamlSignedIn(SamlSignedIn e)
		{
			StartActivity(WelcomeActivity.CreateNavigateToMainIntent(this));
			Finish();
			return true;
		}

		private bool HandleSamlSignUp(SamlSignUp e)
		{
			StartActivity(SignUpActivity.CreateIntentToken(this, e.SignUpInfo, e.Token));
			Finish();
			return true;
		}

		private bool HandleSamlVerifyEmail(SamlVerifyEmail e)
		{
			StartActivity(VerifyEmail.VerifyEmailActivity.CreateIntent(this, e.SafeZoneId, e.EmailAddress));
			Finish();
			return true;
		}

		/// <summary>
		/// Dialog bindings go into BindingDisposable so they are released with it. Each navigation
		/// type from the view model gets its own handler.
		/// </summary>
		protected override void OnBind()
		{
			BindingDisposable.Add(
				_blockingOperationDialog.Bind(ViewModel.BlockingOperationViewModel));
			BindingDisposable.Add(
				_failedOperationDialog.Bind(ViewModel.FailedOperationViewModel));

			ViewModel.OnNavigate<SamlSignUp>(HandleSamlSignUp);
			ViewModel.OnNavigate<SamlVerifyEmail>(HandleSamlVerifyEmail);
			ViewModel.OnNavigate<SamlSignedIn>(HandleSamlSignedIn);
		}

		protected override void OnCreate(Bundle savedInstanceState)
		{
			var signInUrl = Intent.GetStringExtra("signInUrl");
			var emailAddress = (SolteLio.Net.EmailAddress)Intent.GetStringExtra("emailAddress");
			// If either extra is missing, the activity shows a generic error and closes before
			// base.OnCreate runs.
			if (string.IsNullOrEmpty(signInUrl) || emailAddress == (SolteLio.Net.EmailAddress)null)
			{
				Toast.MakeText(this, Resource.String.ErrorGeneric, ToastLength.Short).Show();
				Finish();
				return;
			}

			_emailAddress = emailAddress;
			// The URL is stored before base.OnCreate, so the Url override already returns it for
			// any use the base class makes of it.
			_url = signInUrl;

			// OnBind dereferences both dialogs, so they are created here rather than left null.
			_blockingOperationDialog = new BlockingOperationDialog(this, this);
			_failedOperationDialog = new FailedOperationDialog(this, this);

			ClearCookies();

			base.OnCreate(savedInstanceState);
		}

		public override bool OnOptionsItemSelected(Android.Views.IMenuItem item)
		{
			if (item.ItemId == Android.Resource.Id.Home)
			{
				Finish();
				return true;
			}

			return base.OnOptionsItemSelected(item);
		}

		/// <summary>
		/// Only a page whose title is "__Complete__" triggers token extraction. Because this is
		/// async void, every failure is caught below and reported as a toast instead of escaping.
		/// </summary>
		protected async override void OnPageLoadFinished(object sender, PageLoadFinishedEventArgs e)
		{
			if (e.Title == "__Complete__")
			{
				try
				{
					var token = await e.WebView.EvaluateJavaScriptAsync("getToken();");
					// The activity may have been destroyed while the script ran, so work stops
					// after each await if it is no longer alive.
					if (!IsAlive)
					{
						return;
					}

					var isSignUpToken = await e.WebView.EvaluateJavaScriptAsync("isSignUpToken();");
					if (!IsAlive)
					{
						return;
					}

					// Both values must be non-empty and the flag must parse as a bool. For
					// example, "true" gives isSignUp = true, while "1" or an empty result falls to
					// the error branch.
					if (!string.IsNullOrEmpty(token) &&
						!string.IsNullOrEmpty(isSignUpToken) &&
						bool.TryParse(isSignUpToken, out var isSignUp))
					{
						ViewModel.OnTokenReceived(_emailAddress, token, isSignUp);
					}
					else
					{
						SolteLio.Diagnostics.Tracer.For(this)
							.Error($"Unexpected token values: {(string.IsNullOrEmpty(token) ? "(empty)" : "(hidden)")}, {isSignUpToken}");
						Toast.MakeText(this, Resource.String.ErrorGeneric, ToastLength.Short).Show();
					}
				}
				catch (System.Exception ex)
				{
					SolteLio.Diagnostics.Tracer.For(this).With(ex).Error("Failed to get token from page.");
					Toast.MakeText(this, Resource.String.ErrorGeneric, ToastLength.Short).Show();
				}
			}
		}
	}
}
