// Stand-in for Xamarin.Forms.Platform.Android as the library calls it: the app-compat host activity and the web view renderer, which makes its native web view when an element is set.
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
