/*
 * Hosts a web page inside a Forms activity. Subclasses supply the page title and the URL, and they
 * can override the load and SSL hooks. By default, a failed load or an SSL error shows the same
 * short connection-error toast.
 */
using SolteLio.Applications.Common;
using SolteLio.Applications.Common.WebView;
using SolteLio.Applications.Forms.WebView;
using SolteLio.UI;
using Xamarin.Forms;
using PageLoadFinishedEventArgs = SolteLio.Applications.Forms.WebView.PageLoadFinishedEventArgs;

namespace SafeZoneApp.UI
{
  /// <summary>
  /// This non-generic form fixes the view model type to SolteLioWebViewModel.
  /// </summary>
  public abstract class SafeZoneAppWebViewActivity : SafeZoneAppWebViewActivity<SolteLioWebViewModel>
  {
  }

  public abstract class SafeZoneAppWebViewActivity<TViewModel> : SafeZoneAppFormsHostActivity<TViewModel> where TViewModel : class, IViewModel
  {
    protected override ContentPage CreatePage()
    {
      // PageTitle and Url are abstract, so they are read from the subclass while the page is
      // built.
      SolteLioWebViewPage page = new SolteLioWebViewPage( PageTitle, Url );

      page.WebView.PageLoadFailed += OnPageLoadFailed;
      page.WebView.PageLoadStarted += OnPageLoadStarted;
      page.WebView.PageLoadFinished += OnPageLoadFinished;
      page.WebView.SslFailed += OnSslFailed;

      return page;
    }

    /// <summary>
    /// These no-op handlers are extension points for subclasses.
    /// </summary>
    protected virtual void OnPageLoadFinished( object sender, SolteLio.Applications.Forms.WebView.PageLoadFinishedEventArgs e )
    {
    }

    protected virtual void OnPageLoadStarted( object sender, SolteLio.Applications.Common.WebView.PageLoadStartedEventArgs e )
    {
    }

    protected virtual void OnPageLoadFailed( object sender, SolteLio.Applications.Common.WebView.PageLoadFailedEventArgs e )
    {
      Android.Widget.Toast.MakeText( this, Resource.String.generalConnectionErrorMessageText, Android.Widget.ToastLength.Short ).Show();
    }

    protected virtual void OnSslFailed( object sender, SolteLio.Applications.Common.WebView.SslFailedEventArgs e )
    {
      Android.Widget.Toast.MakeText( this, Resource.String.generalConnectionErrorMessageText, Android.Widget.ToastLength.Short ).Show();
    }

    protected abstract string PageTitle { get; }
    protected abstract string Url { get; }
  }
}
