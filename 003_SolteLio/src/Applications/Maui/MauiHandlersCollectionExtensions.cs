using Microsoft.Maui.Controls.Compatibility.Hosting;
using Microsoft.Maui.Hosting;
using SolteLio.Applications.Maui.WebView;

namespace SolteLio.Applications.Maui;

/// <summary>
/// Registers the Android renderers of the library's own MAUI controls.
/// </summary>
public static class MauiHandlersCollectionExtensions
{
    /// <summary>
    /// The web view pages show their <see cref="SolteLioWebView"/> through the renderer that forwards the page events.
    /// </summary>
    public static IMauiHandlersCollection AddSolteLioRenderers(this IMauiHandlersCollection handlers)
    {
        return handlers.AddCompatibilityRenderer(typeof(SolteLioWebView), typeof(AndroidSolteLioWebViewRenderer));
    }
}
