/*
 * Renders a MAUI WebView on Android. When the element changes, it configures the native WebView's
 * settings and clears the cache unless the element opts out. If a URL is set, it installs a client
 * that forwards page events back to the element. Before loading, it asks the server for the URL's
 * content type. PDF responses are loaded through an online document viewer, with the original URL
 * passed as an escaped query parameter, and everything else loads directly. Content-type lookup
 * failures are logged and yield null, which leads to a plain load.
 */
namespace SolteLio.Applications.Maui.WebView;

using System;
using System.Threading.Tasks;
using Android.Webkit;
using Microsoft.Maui.Controls.Platform;
using Microsoft.Maui.Controls.Compatibility.Platform.Android;
using SolteLio.Applications.Common.WebView;
using SolteLio.Diagnostics;
using SolteLio.Net.Http;
using SolteLio.Threading.Tasks;

[SolteLio.Preserve(AllMembers=true)]
public class AndroidSolteLioWebViewRenderer : WebViewRenderer
{
    public AndroidSolteLioWebViewRenderer(Android.Content.Context context) : base(context)
    {
    }

    protected override async void OnElementChanged(ElementChangedEventArgs<Microsoft.Maui.Controls.WebView> e)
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

        var solteLioWebView = this.Element as SolteLioWebView;
        // Clears the cache unless the element is a SolteLioWebView with PreventClearCache set. A
        // null or foreign element counts as "not prevented".
        if (solteLioWebView?.PreventClearCache != true)
        {
            Control.ClearCache(true);
        }

        if (string.IsNullOrEmpty(solteLioWebView?.Url))
        {
            // With no URL, the custom client is not installed and nothing is loaded, so no page
            // events reach the element.
            Control.SetWebViewClient(null);
            return;
        }

        Control.SetWebViewClient(new SolteLioWebViewClient(solteLioWebView));

        var url = solteLioWebView.Url;
        // The await gives control back while the request runs, so the renderer can be disposed
        // before the load below; that case is caught as ObjectDisposedException and logged.
        var contentType = await this.DetermineContentTypeAsync(url);
        try
        {
            if (contentType == "application/pdf")
            {
                Control.LoadUrl($"https://drive.google.com/viewerng/viewer?embedded=true&url={Uri.EscapeDataString(url)}");
            }
            else
            {
                this.Control.LoadUrl(url);
            }
        }
        catch (ObjectDisposedException ex)
        {
            Tracer.For(this).With(ex).Error("WebView was disposed while determining the content type.");
        }
    }

    private async Task<string> DetermineContentTypeAsync(string url)
    {
        try
        {
            // The request is made only to read the response's content type; the using declaration
            // disposes the response before the method returns.
            using var response = await HttpRequest.Create(new Uri(url)).GetResponseAsync(AsyncOptions.None);
            response.ThrowIfError();

            return response.WebResponse.ContentType;
        }
        catch (NotSupportedException e)
        {
            Tracer.For(this).With(e).Error($"URL is not supported: {url}.");
        }
        catch (HttpException e)
        {
            Tracer.For(this).With(e).Error($"Could not get a valid response from: {url}.");
        }
        catch (Exception e)
        {
            Tracer.For(this).With(e).Critical($"Failed to determine content type for: {url}.");
        }

        // This line is reached only after a logged failure. A null content type never matches the
        // PDF check, so the caller loads the URL directly.
        return null;
    }

    /// <summary>
    /// Forwards native WebView callbacks to the SolteLioWebView element as event arguments.
    /// </summary>
    private class SolteLioWebViewClient : WebViewClient
    {
        private readonly SolteLioWebView _webView;

        public SolteLioWebViewClient(SolteLioWebView webView)
        {
            _webView = webView;
        }

        public override void OnPageStarted(Android.Webkit.WebView? view, string? url, Android.Graphics.Bitmap? favicon)
        {
            this._webView.OnPageLoadStarted(new PageLoadStartedEventArgs(new Uri(url)));
            base.OnPageStarted(view, url, favicon);
        }

        public override void OnPageFinished(Android.Webkit.WebView? view, string? url)
        {
            this._webView.OnPageLoadFinished(new PageLoadFinishedEventArgs(view.Title, new Uri(url), _webView));
            base.OnPageFinished(view, url);
        }

        public override void OnReceivedError(Android.Webkit.WebView? view, IWebResourceRequest? request, WebResourceError? error)
        {
            this._webView.OnPageLoadFailed(new PageLoadFailedEventArgs(new Uri(request.Url.ToString()), (int)error.ErrorCode));
            base.OnReceivedError(view, request, error);
        }

        public override void OnReceivedSslError(Android.Webkit.WebView? view, SslErrorHandler? handler, Android.Net.Http.SslError? error)
        {
            var args = new SslFailedEventArgs(new Uri(error.Url), (int)error.PrimaryError);
            this._webView.OnSslFailed(args);
            // If a handler of OnSslFailed sets Ignore, the load continues despite the certificate
            // error; otherwise the base implementation decides.
            if (args.Ignore)
            {
                handler.Proceed();
            }
            else
            {
                base.OnReceivedSslError(view, handler, error);
            }
        }
    }
}
