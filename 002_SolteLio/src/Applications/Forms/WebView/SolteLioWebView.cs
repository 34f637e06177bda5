/*
 * Extends the Forms web view with bindable settings for the loading address, cache clearing,
 * handling of external links and which link schemes count as external. It also adds events for
 * load start, load finish, load failure and SSL failure. The events hold no logic here: public On
 * methods raise them, and pages such as the chat page subscribe to them to drive spinners and
 * state.
 */
using System;
using SolteLio.Applications.Common.WebView;
using Xamarin.Forms;

namespace SolteLio.Applications.Forms.WebView
{
    public class SolteLioWebView : Xamarin.Forms.WebView
    {
        public static readonly BindableProperty UrlProperty =
            BindableProperty.Create(
                nameof(Url),
                typeof(string),
                typeof(SolteLioWebView),
                null,
                BindingMode.TwoWay);

        public static readonly BindableProperty PreventClearCacheProperty =
            BindableProperty.Create(
                nameof(PreventClearCache),
                typeof(bool),
                typeof(SolteLioWebView),
                null,
                BindingMode.TwoWay);

        public static readonly BindableProperty HandleExternalLinksProperty =
            BindableProperty.Create(
                nameof(HandleExternalLinks),
                typeof(bool),
                typeof(SolteLioWebView),
                defaultValue: true,
                BindingMode.TwoWay);

        /// <summary>
        /// The default array is created once by the static initialiser and shared by every view
        /// that never sets this property, so it must not be changed in place.
        /// </summary>
        public static readonly BindableProperty SupportedExternalLinkSchemesProperty =
            BindableProperty.Create(
                nameof(SupportedExternalLinkSchemes),
                typeof(string[]),
                typeof(SolteLioWebView),
                defaultValue: new string[0],
                BindingMode.TwoWay);


        public string Url
        {
            get => (string)GetValue(UrlProperty);
            set => SetValue(UrlProperty, value);
        }

        public bool PreventClearCache
        {
            get => (bool)GetValue(PreventClearCacheProperty);
            set => SetValue(PreventClearCacheProperty, value);
        }

        public bool HandleExternalLinks
        {
            get => (bool)GetValue(HandleExternalLinksProperty);
            set => SetValue(HandleExternalLinksProperty, value);
        }

        public string[] SupportedExternalLinkSchemes
        {
            get => (string[])GetValue(SupportedExternalLinkSchemesProperty);
            set => SetValue(SupportedExternalLinkSchemesProperty, value);
        }

        public event EventHandler<PageLoadStartedEventArgs> PageLoadStarted;

        /// <summary>
        /// Raising an event does nothing when no handler is subscribed. Handlers run synchronously
        /// on the caller's thread before this method returns.
        /// </summary>
        public void OnPageLoadStarted([NotNull] PageLoadStartedEventArgs e)
        {
            PageLoadStarted?.Invoke(this, e);
        }

        public event EventHandler<PageLoadFinishedEventArgs> PageLoadFinished;

        public void OnPageLoadFinished([NotNull] PageLoadFinishedEventArgs e)
        {
            PageLoadFinished?.Invoke(this, e);
        }

        public event EventHandler<PageLoadFailedEventArgs> PageLoadFailed;

        public void OnPageLoadFailed([NotNull] PageLoadFailedEventArgs e)
        {
            PageLoadFailed?.Invoke(this, e);
        }

        public event EventHandler<SslFailedEventArgs> SslFailed;

        /// <summary>
        /// Follows the same pattern as the load events; nothing here decides how an SSL failure is
        /// resolved.
        /// </summary>
        public void OnSslFailed([NotNull] SslFailedEventArgs e)
        {
            SslFailed?.Invoke(this, e);
        }
    }
}
