namespace SolteLio.Applications.Maui.WebView;

/// <summary>
/// Event arguments fired when a WebView finishes loading a page
/// </summary>
public class PageLoadFinishedEventArgs : EventArgs
{
    /// <summary>
    /// Event arguments contain the title of the page if it has one defined, the url, and the web
    /// view doing the loading
    /// </summary>
    /// <param name="title">Title of a page, if it has one</param>
    /// <param name="url">URL of the page</param>
    /// <param name="webView">Webview the page is loaded into</param>
    public PageLoadFinishedEventArgs([NotNull] string title, [NotNull] Uri url, [NotNull] SolteLioWebView webView)
    {
        // No null checks here; the NotNull attributes only annotate the parameters.
        Title = title;
        // Kept as a Uri rather than the string the view's Url property holds.
        Url = url;
        WebView = webView;
    }
    
    /// <summary>
    /// Title of the webpage
    /// </summary>
    public string Title { get;}
    
    /// <summary>
    /// Url of the webpage
    /// </summary>
    public Uri Url { get; }
    
    /// <summary>
    /// WebView that the page finished loading into
    /// </summary>
    public SolteLioWebView WebView { get; }
}
