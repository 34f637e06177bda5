// Stand-in for Xamarin.Forms.Platform.Android as the library calls it: Forms.Init, the app-compat host activity, a page shown as a support fragment, and the web view renderer, which makes its native web view when an element is set; and Xamarin.Forms.GoogleMaps' Android init.
using System;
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

		protected virtual void OnElementChanged (ElementChangedEventArgs<Xamarin.Forms.WebView> e) { }
	}
}

namespace Xamarin.Forms
{
	// Xamarin.Forms' Android entry point: Init records the activity the pages are shown in.
	public static class Forms
	{
		public static bool IsInitialized { get; private set; }
		public static Context Context { get; private set; }

		public static void Init (Context activity, global::Android.OS.Bundle bundle)
		{
			Context = activity;
			IsInitialized = true;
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

			public override global::Android.Views.View OnCreateView (global::Android.Views.LayoutInflater inflater, global::Android.Views.ViewGroup container, global::Android.OS.Bundle savedInstanceState) => new global::Android.Widget.FrameLayout (inflater.Context);
		}
	}
}
