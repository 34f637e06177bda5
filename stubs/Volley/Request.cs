// Stand-in for Volley's Request (com.android.volley): the type that Meridian's requests build; nothing is sent.
using System;
using Android.Runtime;

namespace Volley
{
	[Register ("com/android/volley/Request", DoNotGenerateAcw = true)]
	public abstract class Request : Java.Lang.Object
	{
		protected Request (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) { }
	}
}
