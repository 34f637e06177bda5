/*
 * Event data for a finished page load: the page title, its address and the web view that loaded
 * it, all fixed when it is built.
 */
using System;

namespace SolteLio.Applications.Forms.WebView
{
    public class PageLoadFinishedEventArgs : EventArgs
    {
        public PageLoadFinishedEventArgs([NotNull] string title, [NotNull] Uri url, [NotNull]SolteLioWebView webView)
        {
            Title = title;
            Url = url;
            WebView = webView;
        }

        public string Title { get; }
        
        public Uri Url { get; }

        public SolteLioWebView WebView { get; }
    }
}
