/*
 * Hosts a web view that runs a SAML sign-in page and hands the token it produces to the view
 * model. CreateIntent packs the email and sign-in URL as extras, and OnCreate reads them back,
 * clearing cookies before the base class starts loading the URL. When a loaded page reports the
 * title "__Complete__", OnPageLoadFinished calls two page scripts and passes the token and sign-up
 * flag to SamlViewModel. The view model answers with a SamlSignedIn navigation, which OnBind
 * routes to HandleSamlSignedIn to open SignInEmailActivity.
 */
using System;
using Android.Content;
using Android.OS;
using Android.App;
using Android.Views;
using Android.Webkit;
using Android.Widget;
using SolteLio.Applications.Maui.WebView;
using SolteLio.Applications.SafeTrans.Screens.Saml;
using SolteLio.Diagnostics;
using SolteLio.Net;

namespace SafeTrans.UI.SignIn;

[Activity(Label = "@string/saml_activity_title", Icon="@drawable/ic_safetrans", RoundIcon="@drawable/ic_safetrans_round", Theme = "@style/SolteLioTheme.Light", ScreenOrientation = Android.Content.PM.ScreenOrientation.Portrait)]
public class SamlActivity : SafeTransWebViewActivity<SamlViewModel>
{
    /// <summary>
    /// Both dialogs must exist before base.OnCreate, because OnBind binds them to the view model
    /// during that call.
    /// </summary>
    private BlockingOperationDialog _blockingOperationDialog;
    private FailedOperationDialog _failedOperationDialog;
    /// <summary>
    /// Stays null unless both extras are present; it is exposed through Url for the base class to
    /// load.
    /// </summary>
    private string _url;
    
    /// <summary>
    /// Cookies are cleared because if there are multiple cookies in the cookieManager,
    /// two or more unique identifier tokens may get merged together, resulting in a 
    /// bad token error.
    /// This is being done instead of removing the cookies in ATS when the 
    /// AndroidMauiWebViewClient.OnPageFinished(WebView view, string url) is called, 
    /// because the cookies need to be stored for other pages.
    /// </summary>
    private static void ClearCookies()
    {
        // A null callback means no result is reported; Flush then writes the emptied store so the
        // removal persists.
        CookieManager.Instance.RemoveAllCookies(null);
        CookieManager.Instance.Flush();
    }
    
    /// <summary>
    /// The extra keys must match the ones OnCreate reads back, or OnCreate treats the intent as
    /// incomplete.
    /// </summary>
    public static Intent CreateIntent(Context context, EmailAddress emailAddress, Uri signInUrl)
    {
        var intent = new Intent(context, typeof(SamlActivity));
        intent.PutExtra("emailAddress", (string)emailAddress);
        intent.PutExtra("signInUrl", signInUrl.ToString());
        return intent;
    }
    
    protected override string PageTitle => Resources.GetString(Resource.String.saml_activity_title);
    
    protected override string Url => _url;

    /// <summary>
    /// The returned bindings go into BindingDisposable, so they are released together with it.
    /// </summary>
    protected override void OnBind()
    {
        BindingDisposable.Add(_blockingOperationDialog.Bind(ViewModel.BlockingOperationViewModel));
        BindingDisposable.Add(_failedOperationDialog.Bind(ViewModel.FailedOperationViewModel));
        
        ViewModel.OnNavigate<SamlSignedIn>(HandleSamlSignedIn);
    }
    
    /// <summary>
    /// Finish removes the SAML screen, so pressing back from the next screen does not return to the
    /// web page.
    /// </summary>
    private bool HandleSamlSignedIn(SamlSignedIn e)
    {
        var intent = SignInEmailActivity.CreateIntent(this);
        StartActivity(intent);
        Finish();
        return true;
    }

    protected override void OnCreate(Bundle savedInstanceState)
    {
        // Must set URL before calling base.OnCreate 
        // because OnBind and OnPageLoadFinished is called before OnCreate 
        // is finished.
        
        var signInUrl = Intent.GetStringExtra("signInUrl");
        var emailAddress = Intent.GetStringExtra("emailAddress");
        
        // If either extra is missing or empty, the screen shows a failure toast and closes without
        // setting _url.
        if (string.IsNullOrEmpty(signInUrl) || string.IsNullOrEmpty(emailAddress))
        {
            // The dialogs are created on this path too, since base.OnCreate still triggers OnBind,
            // which dereferences them.
            _blockingOperationDialog = new BlockingOperationDialog(this, this);
            _failedOperationDialog = new FailedOperationDialog(this, this);
            base.OnCreate(savedInstanceState);
            Toast.MakeText(this, Resource.String.saml_failure_message, ToastLength.Short).Show();
            Finish();
            return;
        }
        
        _url = signInUrl;
        
        _blockingOperationDialog = new BlockingOperationDialog(this, this);
        _failedOperationDialog = new FailedOperationDialog(this, this);

        // Runs before base.OnCreate, so the first load of the sign-in URL starts with an empty
        // cookie store.
        ClearCookies();
        
        base.OnCreate(savedInstanceState);
    }

    public override bool OnOptionsItemSelected(IMenuItem item)
    {
        if (item.ItemId == global::Android.Resource.Id.Home)
        {
            Finish();
            return true;
        }

        return base.OnOptionsItemSelected(item);
    }

    /// <summary>
    /// This is async void, so every failure is caught here. IsAlive is checked after each await
    /// because the activity may have finished while a script ran.
    /// </summary>
    protected override async void OnPageLoadFinished(object? sender, PageLoadFinishedEventArgs e)
    {
        if (e.Title == "__Complete__")
        {
            try
            {
                var token = await e.WebView.EvaluateJavaScriptAsync("getToken();");
                
                if (!IsAlive)
                {
                    return;
                }

                var isSignUp = await e.WebView.EvaluateJavaScriptAsync("isSignUpToken();");
                
                if (!IsAlive)
                {
                    return;
                }

                // Both results must be non-empty, and isSignUp must parse as a bool. For example,
                // "True" passes as true, while "yes" fails and reaches the error branch.
                if (!string.IsNullOrEmpty(token) && !string.IsNullOrEmpty(isSignUp) && bool.TryParse(isSignUp, out var isSignUpToken))
                {
                    ViewModel.OnTokenReceived(token, isSignUpToken);
                }
                else
                {
                    // The token itself is never logged; only whether it was empty is logged, while
                    // the sign-up value is logged as is.
                    Tracer.For(this).Error($"Unexpected token values: {(string.IsNullOrEmpty(token) ? "<empty>" : "<redacted>")}, {isSignUp}");
                    Toast.MakeText(this, Resource.String.failure_message, ToastLength.Short).Show();
                }
            }
            catch (Exception ex)
            {
                Tracer.For(this).With(ex).Error("Failed to get token from page.");
                Toast.MakeText(this, Resource.String.failure_message, ToastLength.Short).Show();
            }
        }
    }
}
