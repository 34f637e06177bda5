// Stand-in for Square's OkHttp3, Okio and Retrofit2 bindings as the Syravo bindings name them: types only, no network.
using System;
using Android.Runtime;

namespace Square.OkHttp3
{
	[Register ("okhttp3/OkHttpClient", DoNotGenerateAcw = true)]
	public class OkHttpClient : Java.Lang.Object
	{
		public OkHttpClient (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) { }

		[Register ("okhttp3/OkHttpClient$Builder", DoNotGenerateAcw = true)]
		public sealed class Builder : Java.Lang.Object
		{
			/// <summary>
			/// Here this Builder, like Retrofit.Builder, has only the JNI handle constructor, so it
			/// can only wrap an existing Java object. The OkHttp binding also offers new
			/// OkHttpClient.Builder().
			/// </summary>
			public Builder (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) { }
		}
	}
}

namespace Square.OkIO
{
	[Register ("okio/Sink", "", "")]
	public interface ISink : IJavaObject
	{
	}

	[Register ("okio/Source", "", "")]
	public interface ISource : IJavaObject
	{
	}
}

namespace Square.Retrofit2
{
	[Register ("retrofit2/Call", "", "")]
	public interface ICall : IJavaObject
	{
	}

	[Register ("retrofit2/Callback", "", "")]
	public interface ICallback : IJavaObject
	{
		void OnFailure (ICall call, Java.Lang.Throwable t);
		void OnResponse (ICall call, Response response);
	}

	[Register ("retrofit2/Response", DoNotGenerateAcw = true)]
	public sealed class Response : Java.Lang.Object
	{
		public Response (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) { }
	}

	[Register ("retrofit2/Retrofit", DoNotGenerateAcw = true)]
	public sealed class Retrofit : Java.Lang.Object
	{
		public Retrofit (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) { }

		[Register ("retrofit2/Retrofit$Builder", DoNotGenerateAcw = true)]
		public sealed class Builder : Java.Lang.Object
		{
			public Builder (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) { }
		}
	}
}
