/*
 * Connects a SolteLioWebView element to the Android WebView. Each time the element changes, it
 * sets the native settings and clears the cache unless told not to. When a URL is set, it also
 * attaches a client that reports page start, finish, error and SSL failures back to the element.
 * Before the first load it fetches the URL to read its content type, so PDFs open through an
 * online viewer. Later link taps go through the client, which hands some schemes to other apps and
 * sends .pdf paths to the same viewer.
 */
using System;
using System.Linq;
using System.Threading.Tasks;

using Android.Content;
using Android.Graphics;
using Android.Net;
using Android.Net.Http;
using Android.Webkit;

using SolteLio.Applications.Common.WebView;
using SolteLio.Diagnostics;
using SolteLio.Net.Http;

using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;

[assembly: ExportRenderer(typeof(SolteLio.Applications.Forms.WebView.SolteLioWebView), typeof(SolteLio.Applications.Forms.WebView.AndroidSolteLioWebViewRenderer))]

namespace SolteLio.Applications.Forms.WebView
{
    [Preserve(AllMembers = true)]
    public class AndroidSolteLioWebViewRenderer : WebViewRenderer
    {
        private class SolteLioWebViewClient : WebViewClient
        {
            private readonly SolteLioWebView _webView;

            public SolteLioWebViewClient(SolteLioWebView webView)
            {
                _webView = webView;
            }

            public override void OnPageStarted(Android.Webkit.WebView view, string url, Bitmap favicon)
            {
                _webView.OnPageLoadStarted(new PageLoadStartedEventArgs(new System.Uri(url)));

                base.OnPageStarted(view, url, favicon);
            }

            public override void OnPageFinished(Android.Webkit.WebView view, string url)
            {
                _webView.OnPageLoadFinished(new PageLoadFinishedEventArgs(view.Title, new System.Uri(url), _webView));

                base.OnPageFinished(view, url);
            }

            public override void OnReceivedError(Android.Webkit.WebView view, IWebResourceRequest request, WebResourceError error)
            {
                _webView.OnPageLoadFailed(new PageLoadFailedEventArgs(new System.Uri(request.Url.ToString()), (int)error.ErrorCode));

                base.OnReceivedError(view, request, error);
            }

            public override void OnReceivedSslError(Android.Webkit.WebView view, SslErrorHandler handler, SslError error)
            {
                var evt = new SslFailedEventArgs(new System.Uri(error.Url), (int)error.PrimaryError);

                _webView.OnSslFailed(evt);

                // The element's handlers see the event first. If Ignore is true after OnSslFailed
                // returns, the load goes on despite the certificate error; otherwise the default
                // handling runs, which cancels it.
                if (evt.Ignore)
                {
                    handler.Proceed();
                    return;
                }

                base.OnReceivedSslError(view, handler, error);
            }

            /// <summary>
            /// Returning true stops the WebView from loading the URL itself; false lets it navigate
            /// as usual.
            /// </summary>
            public override bool ShouldOverrideUrlLoading(Android.Webkit.WebView view, IWebResourceRequest request)
            {
                var url = request.Url;

                // With external link handling off, no tapped link loads in the view. A scheme
                // listed in SupportedExternalLinkSchemes opens in another app, and every other
                // link is dropped; a null list drops them all.
                if (!_webView.HandleExternalLinks)
                {
                    var supportedSchemes = _webView.SupportedExternalLinkSchemes;

                    if (supportedSchemes?.Contains(url?.Scheme) == true)
                        StartActivity(url);

                    return true;
                }

                if (url?.Scheme?.Equals("whatsapp", StringComparison.OrdinalIgnoreCase) == true)
                {
                    StartActivity(url);
                    return true;
                }

                if (url?.Path?.EndsWith(".pdf", StringComparison.OrdinalIgnoreCase) == true)
                {
                    view.LoadUrl(MakePdfViewerUrl(url.ToString()));
                    return true;
                }

                return false;
            }

            private void StartActivity(Android.Net.Uri url)
            {
                try
                {
                    var intent = new Intent(Intent.ActionView, url);
                    // The intent is started from the application context rather than an activity,
                    // which Android allows only with the new-task flag.
                    intent.SetFlags(ActivityFlags.NewTask);
                    Android.App.Application.Context.StartActivity(intent);
                }
                catch (ActivityNotFoundException ex)
                {
                    // No installed app handles the URL, so the tap is logged and has no other
                    // effect.
                    Tracer.For(this).With(ex).Error($"Unable to find activity for: {url}.");
                }
            }
        }

        public AndroidSolteLioWebViewRenderer(Context context) : base(context)
        {
        }

        /// <summary>
        /// Being async void, this method returns before the content-type probe finishes, so the
        /// page loads later. Around that wait, only ObjectDisposedException is caught.
        /// </summary>
        protected override async void OnElementChanged(ElementChangedEventArgs<Xamarin.Forms.WebView> e)
        {
            base.OnElementChanged(e);

            Control.Settings.AllowUniversalAccessFromFileURLs = false;
            Control.Settings.AllowFileAccessFromFileURLs = false;
            Control.Settings.JavaScriptEnabled = true;
            Control.Settings.UseWideViewPort = true;
            Control.Settings.LoadWithOverviewMode = true;
            Control.Settings.DomStorageEnabled = true;
            Control.Settings.DatabaseEnabled = true;
            Control.Settings.DisplayZoomControls = false;
            Control.Settings.SetSupportMultipleWindows(false);

            var webView = Element as SolteLioWebView;

            // The cache is cleared unless the element is a SolteLioWebView that asks to keep it; a
            // plain web view is always cleared.
            if (webView?.PreventClearCache != true)
                Control.ClearCache(true);

            // Without a URL, no client is attached, so no page events reach the element and
            // nothing is loaded.
            if (string.IsNullOrEmpty(webView?.Url))
            {
                Control.SetWebViewClient(null);
                return;
            }

            Control.SetWebViewClient(new SolteLioWebViewClient(webView));

            // NOTE: This is to support loading PDFs from the web using the Google PDF view.
            var url = webView.Url;

            try
            {
                // Some values fall to the default branch and load the URL as it is: the null
                // returned when the probe fails, and any type that is not exactly
                // "application/pdf", including one with parameters.
                switch (await DetermineContentTypeAsync(url))
                {
                    case "application/pdf":
                        Control.LoadUrl(MakePdfViewerUrl(url));
                        break;
                    default:
                        Control.LoadUrl(url);
                        break;
                };
            }
            catch (ObjectDisposedException ex)
            {
                // NOTE: We need to watch for ObjectDisposed exceptions because the
                //       WebView may have been disposed while determining the content type.
                Tracer.For(this).With(ex).Error("WebView was disposed while determining the content type.");
            }
        }

        /// <summary>
        /// Requests the URL and returns the response's content type. Every exception becomes null
        /// instead of reaching the caller, including a UriFormatException from a malformed URL.
        /// Unsupported URLs and HTTP failures are logged as errors, and anything else as critical.
        /// </summary>
        private async Task<string> DetermineContentTypeAsync(string url)
        {
            try
            {
                using (var response = await HttpRequest.Create(new System.Uri(url)).GetResponseAsync(SolteLio.Threading.Tasks.AsyncOptions.None))
                {
                    response.ThrowIfError();

                    return response.WebResponse.ContentType;
                }
            }
            catch (NotSupportedException ex)
            {
                Tracer.For(this).With(ex).Error($"URL is not supported: {url}.");
            }
            catch (HttpException ex)
            {
                Tracer.For(this).With(ex).Error($"Could not get a valid response from: {url}.");
            }
            catch (Exception ex)
            {
                Tracer.For(this).With(ex).Critical($"Failed to determine content type for: {url}.");
            }

            return null;
        }

        private static string MakePdfViewerUrl(string url)
        {
            // The target URL is escaped, so a URL with its own query or fragment reaches the viewer
            // whole.
            return "https://drive.google.com/viewerng/viewer?embedded=true&url=" + System.Uri.EscapeDataString(url);
        }
    }
}
