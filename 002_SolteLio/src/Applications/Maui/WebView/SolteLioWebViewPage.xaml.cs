/*
 * Shows a SolteLioWebView with an activity indicator that runs while a page loads and hides once
 * it finishes or fails; the title and address come either from the constructor or from the "title"
 * and "url" navigation parameters given to Initialize.
 */
using SolteLio.Applications.Common.WebView;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Internals;
using Prism.Common;
using Prism.Navigation;

namespace SolteLio.Applications.Maui.WebView;

[Preserve(AllMembers = true)]
public partial class SolteLioWebViewPage : IInitialize
{
    public SolteLioWebViewPage()
    {
        InitializeComponent();
        // The _webView and _activityIndicator fields are set by InitializeComponent, so the
        // handlers can only be attached after it runs.
        InitializeWebView();
    }
    
    public SolteLioWebViewPage(string title, string url)
    {
        InitializeComponent();
        InitializeWebView();

        Title = title;
        _webView.Url = url;
    }

    void InitializeWebView()
    {
        _webView.PageLoadStarted += (_, _) =>
        {
            _activityIndicator.IsRunning = true;
            _activityIndicator.IsVisible = true;
        };

        _webView.PageLoadFinished += (_, _) =>
        {
            _activityIndicator.IsRunning = false;
            _activityIndicator.IsVisible = false;
        };

        // A failed load also hides the indicator, so it does not keep spinning after an error.
        _webView.PageLoadFailed += (_, _) =>
        {
            _activityIndicator.IsRunning = false;
            _activityIndicator.IsVisible = false;
        };
    }

    public SolteLioWebView WebView => _webView;

    public void Initialize(INavigationParameters parameters)
    {
        Title = parameters.GetValue<string>("title");
        _webView.Url = parameters.GetValue<string>("url");
    }
}
