// Stand-in for Xamarin.Forms.Platform.Android as the library calls it: Forms.Init (with the platform services Forms asks for), the app-compat host activity, a page shown as a support fragment, which sets each web view of the page on the renderer exported for it (ExportRenderer, registered by Forms.Init), and the web view renderer, which makes its native web view when an element is set and runs the element's scripts in it; and Xamarin.Forms.GoogleMaps' Android init.
using System;
using System.Linq;
using System.Threading.Tasks;
using Android.Content;
using Android.Runtime;

namespace Xamarin.Forms.Platform.Android
{
	[Register ("xamarin/forms/platform/android/FormsAppCompatActivity", DoNotGenerateAcw = true)]
	public class FormsAppCompatActivity : AndroidX.AppCompat.App.AppCompatActivity
	{
		public FormsAppCompatActivity () { }
		public FormsAppCompatActivity (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) { }
	}

	public class ElementChangedEventArgs<TElement> : EventArgs where TElement : Element
	{
		public ElementChangedEventArgs (TElement oldElement, TElement newElement) { OldElement = oldElement; NewElement = newElement; }
		public TElement OldElement { get; }
		public TElement NewElement { get; }
	}

	[Register ("xamarin/forms/platform/android/WebViewRenderer", DoNotGenerateAcw = true)]
	public class WebViewRenderer : global::Android.Widget.FrameLayout
	{
		public WebViewRenderer (Context context) : base (context) { }

		public global::Android.Webkit.WebView Control { get; private set; }
		public Xamarin.Forms.WebView Element { get; private set; }

		// What the platform does when the page shows the element.
		public void SetElement (Xamarin.Forms.WebView element)
		{
			var old = Element;
			Element = element;
			Control = Control ?? new global::Android.Webkit.WebView (Context);
			OnElementChanged (new ElementChangedEventArgs<Xamarin.Forms.WebView> (old, element));
		}

		protected virtual void OnElementChanged (ElementChangedEventArgs<Xamarin.Forms.WebView> e)
		{
			if (e.OldElement is IWebViewController old)
				old.EvaluateJavaScriptRequested -= OnEvaluateJavaScriptRequested;
			if (e.NewElement is IWebViewController element)
				element.EvaluateJavaScriptRequested += OnEvaluateJavaScriptRequested;
		}

		Task<string> OnEvaluateJavaScriptRequested (string script) => JavascriptResult.Evaluate (Control, script);
	}

	// The native web view runs the script and hands back its value as JSON, which the element unquotes.
	sealed class JavascriptResult : Java.Lang.Object, global::Android.Webkit.IValueCallback
	{
		readonly TaskCompletionSource<string> json = new TaskCompletionSource<string> ();

		public void OnReceiveValue (Java.Lang.Object value) => json.SetResult (value?.ToString ());

		internal static Task<string> Evaluate (global::Android.Webkit.WebView control, string script)
		{
			var result = new JavascriptResult ();
			control.EvaluateJavascript (script, result);
			return result.json.Task;
		}
	}
}

namespace Xamarin.Forms
{
	// Names the platform renderer of an element type; Forms.Init registers every one of the loaded assemblies.
	[AttributeUsage (AttributeTargets.Assembly, AllowMultiple = true)]
	public sealed class ExportRendererAttribute : HandlerAttribute
	{
		public ExportRendererAttribute (Type handler, Type target) : base (handler, target) { }
	}

	// Xamarin.Forms' Android entry point: Init records the activity the pages are shown in.
	public static class Forms
	{
		public static bool IsInitialized { get; private set; }
		public static Context Context { get; private set; }

		public static void Init (Context activity, global::Android.OS.Bundle bundle)
		{
			Context = activity;
			if (!IsInitialized) {
				Device.PlatformServices = new AndroidPlatformServices ();
				Xamarin.Forms.Internals.Registrar.RegisterAll (new [] { typeof (ExportRendererAttribute) });
			}
			IsInitialized = true;
		}

		// What Forms asks of the platform: the main looper runs its calls, text sizes are Android's defaults, nothing is measured natively.
		sealed class AndroidPlatformServices : Xamarin.Forms.Internals.IPlatformServices
		{
			static global::Android.OS.Handler Main => new global::Android.OS.Handler (global::Android.OS.Looper.MainLooper);

			public bool IsInvokeRequired => global::Android.OS.Looper.MyLooper () != global::Android.OS.Looper.MainLooper;
			public string RuntimePlatform => Device.Android;
			public OSAppTheme RequestedTheme => OSAppTheme.Unspecified;

			public void BeginInvokeOnMainThread (Action action) => Main.Post (action);
			public Xamarin.Forms.Internals.Ticker CreateTicker () => new LooperTicker ();
			public System.Reflection.Assembly [] GetAssemblies () => AppDomain.CurrentDomain.GetAssemblies ();
			public string GetHash (string input) => GetMD5Hash (input);
			public string GetMD5Hash (string input) => Convert.ToHexString (System.Security.Cryptography.MD5.HashData (System.Text.Encoding.UTF8.GetBytes (input))).ToLowerInvariant ();
			public Color GetNamedColor (string name) => Color.Default;
			public SizeRequest GetNativeSize (VisualElement view, double widthConstraint, double heightConstraint) => new SizeRequest ();
			public System.Threading.Tasks.Task<System.IO.Stream> GetStreamAsync (Uri uri, System.Threading.CancellationToken cancellationToken) => new System.Net.Http.HttpClient ().GetStreamAsync (uri, cancellationToken);
			public Xamarin.Forms.Internals.IIsolatedStorageFile GetUserStoreForApplication () => throw new NotSupportedException ("No isolated storage on Android.");
			public void OpenUriAction (Uri uri) => Context.StartActivity (new Intent (Intent.ActionView, global::Android.Net.Uri.Parse (uri.ToString ())));
			public void QuitApplication () { }

			public void StartTimer (TimeSpan interval, Func<bool> callback)
			{
				void Tick () { if (callback ()) Main.PostDelayed (Tick, (long) interval.TotalMilliseconds); }
				Main.PostDelayed (Tick, (long) interval.TotalMilliseconds);
			}

			public double GetNamedSize (NamedSize size, Type targetElementType, bool useOldSizes) => size switch {
				NamedSize.Micro => 10, NamedSize.Small => 14, NamedSize.Medium => 18, NamedSize.Large => 22,
				NamedSize.Body => 16, NamedSize.Caption => 12, NamedSize.Title => 24, NamedSize.Subtitle => 16, _ => 14,
			};

			// Animation frames every 16 ms on the main looper while enabled.
			sealed class LooperTicker : Xamarin.Forms.Internals.Ticker
			{
				bool enabled;

				protected override void EnableTimer ()
				{
					enabled = true;
					void Frame () { if (enabled) { SendSignals (); Main.PostDelayed (Frame, 16); } }
					Main.PostDelayed (Frame, 16);
				}

				protected override void DisableTimer () => enabled = false;
			}
		}
	}
}

namespace Xamarin
{
	// Xamarin.Forms.GoogleMaps' Android entry point.
	public static class FormsGoogleMaps
	{
		public static bool IsInitialized { get; private set; }

		public static void Init (Context activity, global::Android.OS.Bundle bundle) => IsInitialized = true;
	}
}

namespace Xamarin.Forms.Platform.Android
{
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
				foreach (var webView in Descendants (Page).OfType<Xamarin.Forms.WebView> ()) {
					if (Xamarin.Forms.Internals.Registrar.Registered.GetHandlerType (webView.GetType ()) is Type type && typeof (WebViewRenderer).IsAssignableFrom (type)) {
						var renderer = (WebViewRenderer) Activator.CreateInstance (type, inflater.Context);
						layout.AddView (renderer);
						renderer.SetElement (webView);
					}
				}
				return layout;
			}

			static System.Collections.Generic.IEnumerable<Element> Descendants (Element element) =>
				((IElementController) element).LogicalChildren.SelectMany (x => new [] { x }.Concat (Descendants (x)));
		}
	}
}
