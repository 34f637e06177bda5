using SolteLio.Applications.Common.WebView;
using Microsoft.Maui.Controls;

namespace SolteLio.Applications.Maui.WebView;

/// <summary>
///  Custom <see cref="Microsoft.Maui.Controls.WebView" /> that exposes events for when a page starts loading,
///  finishes loading, fails to load, and when a bad ssl certificate is found, each with its own payload.
/// </summary>
public class SolteLioWebView : Microsoft.Maui.Controls.WebView
{
    /// <summary>
    /// Property for bindable [Url] 
    /// </summary>
    public static readonly BindableProperty UrlProperty =
        BindableProperty.Create("Url",
            typeof(string),
            typeof(SolteLioWebView));
    /// <summary>
    /// The [Url] to load into the <see cref="WebView"/>
    /// </summary>
    public string Url
    {
        // The cast yields null when no Url has been set, because the property is created without a
        // default value.
        get => (string)GetValue(UrlProperty);
        set => SetValue(UrlProperty, value);
    }

    /// <summary>
    /// Property for bindable [PreventClearCache]
    /// </summary>
    public static readonly BindableProperty PreventClearCacheProperty =
        BindableProperty.Create("PreventClearCache",
            typeof(bool),
            typeof(SolteLioWebView));
    /// <summary>
    /// If true, prevents consumers from clearing the cache. 
    /// </summary>
    public bool PreventClearCache
    {
        // Reads false until set, the default for a bool bindable property created without one.
        get => (bool)GetValue(PreventClearCacheProperty);
        set => SetValue(PreventClearCacheProperty, value);
    }

    /// <summary>
    /// Event to fire when the WebView just begins loading a page
    /// </summary>
    public event EventHandler<PageLoadStartedEventArgs>? PageLoadStarted;
    /// <summary>
    /// Raises PageLoadStarted with this view as sender; a no-op when nothing is subscribed, since
    /// the null-conditional skips the call.
    /// </summary>
    public void OnPageLoadStarted([NotNull] PageLoadStartedEventArgs e)
    {
        PageLoadStarted?.Invoke(this, e);
    }
    
    /// <summary>
    /// Event to fire when the web view finishes loading a page
    /// </summary>
    public event EventHandler<PageLoadFinishedEventArgs>? PageLoadFinished;
    /// <summary>
    /// Raises PageLoadFinished with this view as sender; the same view is also carried in the args,
    /// so handlers can read either.
    /// </summary>
    public void OnPageLoadFinished([NotNull] PageLoadFinishedEventArgs e)
    {
        PageLoadFinished?.Invoke(this, e);
    }
    
    /// <summary>
    /// Event to fire when the web view fails to load a page
    /// </summary>
    public event EventHandler<PageLoadFailedEventArgs>? PageLoadFailed;
    /// <summary>
    /// Raises PageLoadFailed; the page uses it to hide the spinner, so a load that fails without it
    /// leaves the spinner running.
    /// </summary>
    public void OnPageLoadFailed([NotNull] PageLoadFailedEventArgs e)
    {
        PageLoadFailed?.Invoke(this, e);
    }

    /// <summary>
    /// Event to fire when the web view finds a bad ssl certification
    /// </summary>
    public event EventHandler<SslFailedEventArgs>? SslFailed;
    /// <summary>
    /// Raises SslFailed with the given args; the spinner is not touched here, so it keeps running
    /// unless a finish or fail event follows.
    /// </summary>
    public void OnSslFailed([NotNull] SslFailedEventArgs e)
    {
        SslFailed?.Invoke(this, e);
    }
}
