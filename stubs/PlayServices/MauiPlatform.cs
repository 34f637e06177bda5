// Stand-in for the Android-only parts of .NET MAUI and its Controls.Compatibility package as the library calls them: Forms.Init (Essentials then reports an Android device), UseMauiCompatibility, compatibility renderers registered as handlers, the web view renderer, which makes its native web view when an element is set and runs the element's scripts in it, and a page shown as a support fragment, which sets each web view of the page on the renderer registered for it.
using System;
using System.Linq;
using System.Threading.Tasks;
using Android.Content;
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Platform;
using Microsoft.Maui.Devices;
using Microsoft.Maui.Hosting;

namespace Microsoft.Maui.Controls.Compatibility
{
	// The compatibility entry point: Init records the activation state whose context the pages are shown with.
	public static class Forms
	{
		public static bool IsInitialized { get; private set; }
		public static IActivationState ActivationState { get; private set; }

		public static void Init (IActivationState activationState)
		{
			ActivationState = activationState;
			typeof (DeviceInfo).GetMethod ("SetCurrent", System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.NonPublic).Invoke (null, new object [] { new AndroidDeviceInfo () });
			IsInitialized = true;
		}

		// Essentials' device info as its Android build reads it from Build (whose generic brand makes it a virtual device); Init hands it to Essentials' internal SetCurrent, which has no public setter.
		sealed class AndroidDeviceInfo : IDeviceInfo
		{
			public string Model => global::Android.OS.Build.Model;
			public string Manufacturer => global::Android.OS.Build.Manufacturer;
			public string Name => global::Android.OS.Build.Model;
			public string VersionString => global::Android.OS.Build.VERSION.Release;
			public Version Version => new Version (int.Parse (VersionString), 0);
			public DevicePlatform Platform => DevicePlatform.Android;
			public DeviceIdiom Idiom => DeviceIdiom.Phone;
			public DeviceType DeviceType => DeviceType.Virtual;
		}
	}
}

namespace Microsoft.Maui.Controls.Compatibility.Hosting
{
	public static class AppHostBuilderExtensions
	{
		public static MauiAppBuilder UseMauiCompatibility (this MauiAppBuilder builder) => builder;
	}

	public static class MauiHandlersCollectionExtensions
	{
		public static IMauiHandlersCollection AddCompatibilityRenderer (this IMauiHandlersCollection handlersCollection, Type controlType, Type rendererType)
			=> handlersCollection.AddHandler (controlType, rendererType);
	}
}

namespace Microsoft.Maui.Controls.Compatibility.Platform.Android
{
	// A compatibility renderer is the handler of its element: setting the virtual view sets the element.
	public class WebViewRenderer : global::Android.Widget.FrameLayout, IElementHandler
	{
		public WebViewRenderer (Context context) : base (context) { }

		IMauiContext IElementHandler.MauiContext => mauiContext;
		IMauiContext mauiContext;
		object IElementHandler.PlatformView => Control;
		IElement IElementHandler.VirtualView => Element;
		void IElementHandler.SetMauiContext (IMauiContext context) => mauiContext = context;
		void IElementHandler.SetVirtualView (IElement view) => SetElement ((Microsoft.Maui.Controls.WebView) view);
		void IElementHandler.UpdateValue (string property) { }
		void IElementHandler.Invoke (string command, object args) { }
		void IElementHandler.DisconnectHandler () { }

		public global::Android.Webkit.WebView Control { get; private set; }
		public Microsoft.Maui.Controls.WebView Element { get; private set; }

		// What the platform does when the page shows the element.
		public void SetElement (Microsoft.Maui.Controls.WebView element)
		{
			var old = Element;
			Element = element;
			Control = Control ?? new global::Android.Webkit.WebView (Context);
			OnElementChanged (new ElementChangedEventArgs<Microsoft.Maui.Controls.WebView> (old, element));
		}

		protected virtual void OnElementChanged (ElementChangedEventArgs<Microsoft.Maui.Controls.WebView> e)
		{
			if (e.OldElement is IWebViewController old)
				old.EvaluateJavaScriptRequested -= OnEvaluateJavaScriptRequested;
			if (e.NewElement is IWebViewController element)
				element.EvaluateJavaScriptRequested += OnEvaluateJavaScriptRequested;
		}

		Task<string> OnEvaluateJavaScriptRequested (string script) => Xamarin.Forms.Platform.Android.JavascriptResult.Evaluate (Control, script);
	}

	public static class PageExtensions
	{
		// A fragment that shows the page in the activity's container.
		public static AndroidX.Fragment.App.Fragment CreateSupportFragment (this ContentPage view, Context context) => new PageFragment (view);

		sealed class PageFragment : AndroidX.Fragment.App.Fragment
		{
			public PageFragment (ContentPage page) { Page = page; }

			public ContentPage Page { get; }

			public override global::Android.Views.View OnCreateView (global::Android.Views.LayoutInflater inflater, global::Android.Views.ViewGroup container, global::Android.OS.Bundle savedInstanceState)
			{
				var layout = new global::Android.Widget.FrameLayout (inflater.Context);
				var handlers = Compatibility.Forms.ActivationState?.Context?.Handlers;
				foreach (var webView in Page.GetVisualTreeDescendants ().OfType<Microsoft.Maui.Controls.WebView> ()) {
					var rendererType = handlers?.GetHandlerType (webView.GetType ());
					if (rendererType == null || !typeof (WebViewRenderer).IsAssignableFrom (rendererType))
						continue;
					var renderer = (WebViewRenderer) Activator.CreateInstance (rendererType, inflater.Context);
					layout.AddView (renderer);
					((IElementHandler) renderer).SetMauiContext (Compatibility.Forms.ActivationState.Context);
					((IElementHandler) renderer).SetVirtualView (webView);
				}
				return layout;
			}
		}
	}
}
