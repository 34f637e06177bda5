// Stand-in for the Gson binding (com.google.gson) as the Syravo bindings name it: types only.
using System;
using Android.Runtime;

namespace GoogleGson
{
	[Register ("com/google/gson/Gson", DoNotGenerateAcw = true)]
	public sealed class Gson : Java.Lang.Object
	{
		public Gson (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) { }
	}

	[Register ("com/google/gson/JsonElement", DoNotGenerateAcw = true)]
	public abstract class JsonElement : Java.Lang.Object
	{
		protected JsonElement (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) { }
	}
}
