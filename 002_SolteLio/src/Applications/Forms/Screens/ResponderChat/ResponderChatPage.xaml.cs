/*
 * Hosts the responder chat in a web view. Prism navigation calls Initialize, which copies the
 * token, ids, host name and services into the view model and points the view at the host's chat
 * client page. Load events then drive a spinner and the state service's chat-active flag, and each
 * finished load writes the ids and token into the page's session storage before the flag turns
 * true. Leaving the page clears the flag, and appearing while a chat is waiting to open removes
 * the page from the stack.
 */
using System.Linq;
using Newtonsoft.Json;
using Prism.Common;
using Prism.Navigation;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace SolteLio.Applications.Forms.Screens.ResponderChat
{
    [XamlCompilation(XamlCompilationOptions.Skip)]
    public partial class ResponderChatPage : Xamarin.Forms.ContentPage, IInitialize
    {
        public ResponderChatPage()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The binding context is cast on every use, so it must hold this view model type before
        /// Initialize or OnAppearing runs.
        /// </summary>
        ResponderChatPageViewModel ViewModel => (ResponderChatPageViewModel)BindingContext;

        public void Initialize(INavigationParameters parameters)
        {
            _webView.Scale = 1.0;
            ViewModel.Token = parameters.GetValue<string>("Token");
            ViewModel.SafeZoneId = parameters.GetValue<SolteLio.Messaging.XServerId>("SafeZoneId");
            ViewModel.UserId = parameters.GetValue<SolteLio.Messaging.XAccountId>("UserId");
            ViewModel.HostName = parameters.GetValue<string>("HostName");
            ViewModel.DeepLinkService = parameters.GetValue<Applications.Services.IResponderChatDeepLinkService>("DeepLinkService");
            ViewModel.StateService = parameters.GetValue<Applications.Services.IResponderChatStateService>("StateService");

            // The host name goes in unchanged between the https scheme and the chat client path.
            _webView.Url = $"https://{ViewModel.HostName}/chat/client.html";
            _webView.PreventClearCache = true;
            _webView.HandleExternalLinks = false;
            _webView.SupportedExternalLinkSchemes = new [] { System.Uri.UriSchemeHttps };

            InitializeWebView();
        }

        /// <summary>
        /// Writes the value's text as a single-quoted JavaScript string literal with quotes and
        /// backslashes escaped, so O'Neil becomes 'O\'Neil' inside the setItem calls below.
        /// </summary>
        private static string ToJsString(object value) => JsonConvert.ToString(value?.ToString(), '\'');

        private void InitializeWebView()
        {
            _webView.PageLoadStarted += (sender, args) =>
            {
                if (ViewModel != null)
                {
                    // The flag is cleared at every load start, so it stays false until the session
                    // values for the new page have been written.
                    ViewModel.StateService.IsChatPageActive = false;
                }
                _activityIndicator.IsRunning = true;
                _activityIndicator.IsVisible = true;
            };
            _webView.PageLoadFinished += (sender, args) =>
            {
                if (ViewModel != null)
                {
                    // Every finished load, including a reload, writes these values again, and the
                    // flag is set only after all four Eval calls have been issued.
                    _webView.Eval($"sessionStorage.setItem('cmd_safeZoneId',{ToJsString(ViewModel.SafeZoneId)});");
                    _webView.Eval($"sessionStorage.setItem('cmd_UserId',{ToJsString(ViewModel.UserId)});");
                    _webView.Eval($"sessionStorage.setItem('jwt',{ToJsString(ViewModel.Token)});");
                    _webView.Eval($"sessionStorage.setItem('is_admin','false');");
                    ViewModel.StateService.IsChatPageActive = true;
                }
                _activityIndicator.IsRunning = false;
                _activityIndicator.IsVisible = false;
            };
            _webView.PageLoadFailed += (sender, args) =>
            {
                if (ViewModel != null)
                {
                    ViewModel.StateService.IsChatPageActive = false;
                }
                _activityIndicator.IsRunning = false;
                _activityIndicator.IsVisible = false;
            };
        }

        private void MenuItem_OnClicked(object sender, System.EventArgs e)
        {
            Reload();
        }

        public void Reload()
        {
            _webView.Reload();
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();

            if (ViewModel.WaitingToOpenResponderChat && Navigation.NavigationStack.Contains(this))
            {
                // Removal is posted to the main thread rather than done inside the appearing
                // callback, so it runs after OnAppearing has returned.
                Device.BeginInvokeOnMainThread(() => { Navigation.RemovePage(this); });
            }
        }

        protected override void OnDisappearing()
        {
            if (ViewModel?.StateService != null)
            {
                ViewModel.StateService.IsChatPageActive = false;
            }
            base.OnDisappearing();
        }
    }
}
