/*
 * Hosts a web page built from a subclass's title and URL. The page's load and certificate events
 * are wired to handlers that subclasses can override. The non-generic form fixes the view model
 * type. By default, load start and finish do nothing, while a failed load or an SSL failure each
 * show the same short toast.
 */
using SolteLio;
using SolteLio.UI;
using SolteLio.Applications.Common;
using SolteLio.Applications.Common.WebView;
using SolteLio.Applications.Maui.WebView;
using Microsoft.Maui.Controls;
using Android.Widget;

namespace SafeTrans.UI
{
	public abstract class SafeTransWebViewActivity: SafeTransWebViewActivity<SolteLioWebViewModel>
	{
	}

	public abstract class SafeTransWebViewActivity<TViewModel>: SafeTransMauiHostActivity<TViewModel>
		where TViewModel: class, IViewModel
	{
		protected abstract string PageTitle { get; }
		protected abstract string Url { get; }

		protected override ContentPage CreatePage()
		{
			var webViewPage = new SolteLioWebViewPage(PageTitle, Url);
			// Handlers are attached before the page is returned, so events from its first load
			// reach them.
			webViewPage.WebView.PageLoadFailed += OnPageLoadFailed;
			webViewPage.WebView.PageLoadStarted += OnPageLoadStarted;
			webViewPage.WebView.PageLoadFinished += OnPageLoadFinished;
			webViewPage.WebView.SslFailed += OnSslFailed;
			return webViewPage;
		}

		protected virtual void OnPageLoadFinished(object sender, PageLoadFinishedEventArgs e)
		{
		}

		protected virtual void OnPageLoadStarted(object sender, PageLoadStartedEventArgs e)
		{
		}

		protected virtual void OnPageLoadFailed(object sender, PageLoadFailedEventArgs e)
		{
			Toast.MakeText(this, Resource.String.TextContentLoadFailed, ToastLength.Short).Show();
		}

		protected virtual void OnSslFailed(object sender, SslFailedEventArgs e)
		{
			Toast.MakeText(this, Resource.String.TextContentLoadFailed, ToastLength.Short).Show();
		}
	}
}
