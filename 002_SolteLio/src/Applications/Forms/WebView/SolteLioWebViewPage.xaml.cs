/*
 * Shows a titled page in the custom web view, with a spinner that runs while a page loads. The
 * page can be built directly with a title and an address. Through Prism, it is built with the
 * parameterless constructor, and Initialize then reads the "title" and "url" parameters.
 */
using SolteLio.Applications.Common.WebView;
using Prism.Navigation;
using Xamarin.Forms.Xaml;

namespace SolteLio.Applications.Forms.WebView
{
    [XamlCompilation(XamlCompilationOptions.Skip)]
    [Preserve(AllMembers = true)]
    public partial class SolteLioWebViewPage : Xamarin.Forms.ContentPage, IInitialize
    {
        public SolteLioWebViewPage()
        {
            InitializeComponent();
            InitializeWebView();
        }

        public SolteLioWebViewPage(string title, string url)
        {
            InitializeComponent();
            // The handlers are attached before the address is set, so the spinner reacts to the
            // first load.
            InitializeWebView();
            Title = title;
            _webView.Url = url;
        }

        private void InitializeWebView()
        {
            _webView.PageLoadStarted += (sender, args) =>
            {
                _activityIndicator.IsRunning = true;
                _activityIndicator.IsVisible = true;
            };
            _webView.PageLoadFinished += (sender, args) =>
            {
                _activityIndicator.IsRunning = false;
                _activityIndicator.IsVisible = false;
            };
            _webView.PageLoadFailed += (sender, args) =>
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

}
