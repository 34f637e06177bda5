// Stand-in for android.webkit and android.net.http's SSL error as the library calls them: a web view (and its cookie store) that loads a page it can fetch over HTTP (its title, its scripts run by Jint), tells its client the page started and finished, and evaluates script on the page.
using System;
using System.Net.Http;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using Android.Content;
using Android.Graphics;
using Android.Runtime;

namespace Android.Net
{
	public abstract partial class Uri
	{
		public virtual string Scheme => System.Uri.TryCreate (ToString (), UriKind.Absolute, out var u) ? u.Scheme : null;
		public virtual string Path => System.Uri.TryCreate (ToString (), UriKind.Absolute, out var u) ? u.AbsolutePath : null;
	}
}

namespace Android.Net.Http
{
	public enum SslErrorType { Notyetvalid = 0, Expired = 1, Idmismatch = 2, Untrusted = 3, DateInvalid = 4, Invalid = 5 }

	[Register ("android/net/http/SslError", DoNotGenerateAcw = true)]
	public class SslError : Java.Lang.Object
	{
		public SslError (SslErrorType error, string url) { PrimaryError = error; Url = url; }
		public SslErrorType PrimaryError { get; }
		public string Url { get; }
	}
}

namespace Android.Content
{
	[Register ("android/content/ActivityNotFoundException", DoNotGenerateAcw = true)]
	public class ActivityNotFoundException : Java.Lang.RuntimeException
	{
		public ActivityNotFoundException (string message) : base (message) { }
	}
}

namespace Android.Webkit
{
	using Android.Net.Http;
	using Android.OS;
	using Android.Views;

	public enum ClientError { Unknown = -1, HostLookup = -2, Connect = -6, Timeout = -8 }

	public interface IWebResourceRequest : IJavaObject
	{
		Android.Net.Uri Url { get; }
	}

	public interface IValueCallback : IJavaObject
	{
		void OnReceiveValue (Java.Lang.Object value);
	}

	// The web views' cookie store: the pages loaded here keep no cookies, so it holds none; a removal reports whether any were removed.
	[Register ("android/webkit/CookieManager", DoNotGenerateAcw = true)]
	public class CookieManager : Java.Lang.Object
	{
		public static CookieManager Instance { get; } = new CookieManager ();

		public virtual void RemoveAllCookies (IValueCallback callback) => callback?.OnReceiveValue (new Java.Lang.Boolean (false));

		public virtual void Flush () { }
	}

	[Register ("android/webkit/WebResourceError", DoNotGenerateAcw = true)]
	public class WebResourceError : Java.Lang.Object
	{
		public WebResourceError (ClientError errorCode) { ErrorCode = errorCode; }
		public ClientError ErrorCode { get; }
	}

	[Register ("android/webkit/SslErrorHandler", DoNotGenerateAcw = true)]
	public class SslErrorHandler : Java.Lang.Object
	{
		public bool Proceeded { get; private set; }
		public void Proceed () => Proceeded = true;
	}

	[Register ("android/webkit/WebSettings", DoNotGenerateAcw = true)]
	public class WebSettings : Java.Lang.Object
	{
		public bool AllowUniversalAccessFromFileURLs { get; set; }
		public bool AllowFileAccessFromFileURLs { get; set; }
		public bool JavaScriptEnabled { get; set; }
		public bool UseWideViewPort { get; set; }
		public bool LoadWithOverviewMode { get; set; }
		public bool DomStorageEnabled { get; set; }
		public bool DatabaseEnabled { get; set; }
		public bool DisplayZoomControls { get; set; }
		public bool SupportMultipleWindows { get; private set; }
		public void SetSupportMultipleWindows (bool support) => SupportMultipleWindows = support;
	}

	[Register ("android/webkit/WebViewClient", DoNotGenerateAcw = true)]
	public class WebViewClient : Java.Lang.Object
	{
		public virtual void OnPageStarted (WebView view, string url, Bitmap favicon) { }
		public virtual void OnPageFinished (WebView view, string url) { }
		public virtual void OnReceivedError (WebView view, IWebResourceRequest request, WebResourceError error) { }
		public virtual void OnReceivedSslError (WebView view, SslErrorHandler handler, SslError error) { }
		public virtual bool ShouldOverrideUrlLoading (WebView view, IWebResourceRequest request) => false;
	}

	// A page it can fetch over HTTP is fetched off the main thread, then its title is taken and its scripts run before the client hears, on the main looper, that it started and finished; any other page only tells the client so at once.
	[Register ("android/webkit/WebView", DoNotGenerateAcw = true)]
	public class WebView : ViewGroup
	{
		static readonly HttpClient http = new HttpClient (new HttpClientHandler { UseCookies = false });
		WebViewClient client;
		Jint.Engine page;

		public WebView (Context context) : base (context) { }
		public WebView (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) { }

		public WebSettings Settings { get; } = new WebSettings ();
		public string Url { get; private set; }
		public string Title { get; private set; }

		public void SetWebViewClient (WebViewClient client) => this.client = client;
		public void ClearCache (bool includeDiskFiles) { }

		public void LoadUrl (string url)
		{
			Url = url;
			if (!System.Uri.TryCreate (url, System.UriKind.Absolute, out var uri) || uri.Scheme != "http" && uri.Scheme != "https")
				Loaded (url, null);
			else
				Task.Run (() => http.GetStringAsync (uri)).ContinueWith (t => new Handler (Looper.MainLooper).Post (() => { if (Url == url) Loaded (url, t.IsCompletedSuccessfully ? t.Result : null); }));
		}

		void Loaded (string url, string html)
		{
			var title = Regex.Match (html ?? "", "<title[^>]*>(.*?)</title>", RegexOptions.IgnoreCase | RegexOptions.Singleline);
			Title = title.Success ? System.Net.WebUtility.HtmlDecode (title.Groups [1].Value.Trim ()) : null;
			page = new Jint.Engine ();
			foreach (Match script in Regex.Matches (html ?? "", "<script[^>]*>(.*?)</script>", RegexOptions.IgnoreCase | RegexOptions.Singleline))
				try { page.Execute (script.Groups [1].Value); } catch (Exception) { }
			client?.OnPageStarted (this, url, null);
			client?.OnPageFinished (this, url);
		}

		// As on Android: the script's value as JSON ("null" for undefined or when the script fails), handed back on the main looper.
		public void EvaluateJavascript (string script, IValueCallback resultCallback) => new Handler (Looper.MainLooper).Post (() => {
			string json = null;
			try { json = new Jint.Native.Json.JsonSerializer (page).Serialize (page.Evaluate (script)).ToString (); } catch (Exception) { }
			resultCallback?.OnReceiveValue (new Java.Lang.String (json == null || json == "undefined" ? "null" : json));
		});
	}
}

namespace Android.Graphics
{
	// A bitmap keeps the encoded bytes it was decoded from and writes them back unchanged.
	[Register ("android/graphics/Bitmap", DoNotGenerateAcw = true)]
	public sealed class Bitmap : Java.Lang.Object
	{
		readonly byte [] data;

		internal Bitmap (byte [] data) { this.data = data; }
		internal Bitmap (byte [] data, int width, int height) { this.data = data; Width = width; Height = height; }

		// No decoder: the size is the one it was made with; scaling and rotating change only the size.
		public int Width { get; }
		public int Height { get; }
		public void Recycle () { }

		public static Bitmap CreateScaledBitmap (Bitmap src, int dstWidth, int dstHeight, bool filter) => new Bitmap (src.data, dstWidth, dstHeight);

		public static Bitmap CreateBitmap (Bitmap source, int x, int y, int width, int height, Matrix m, bool filter)
			=> m != null && m.Degrees % 180 != 0 ? new Bitmap (source.data, height, width) : new Bitmap (source.data, width, height);

		public bool Compress (CompressFormat format, int quality, System.IO.Stream stream)
		{
			stream.Write (data, 0, data.Length);
			return true;
		}

		public enum CompressFormat { Jpeg = 0, Png = 1, Webp = 2 }
	}

	public static partial class BitmapFactory
	{
		public static Bitmap DecodeByteArray (byte [] data, int offset, int length) => length == 0 ? null : new Bitmap (data [offset..(offset + length)]);
	}
}
