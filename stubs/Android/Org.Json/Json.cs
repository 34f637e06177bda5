// Stand-in for org.json's JSONObject and JSONArray: the object keeps the JSON text it was made from.
using System;
using System.Collections.Generic;
using Android.Runtime;

namespace Org.Json
{
	[Register ("org/json/JSONObject", DoNotGenerateAcw = true)]
	public class JSONObject : Java.Lang.Object
	{
		readonly string json;
		public JSONObject (string json) { this.json = json; }
		public JSONObject (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) { }
		public override string ToString () => json;
	}

	[Register ("org/json/JSONArray", DoNotGenerateAcw = true)]
	public class JSONArray : Java.Lang.Object
	{
		public JSONArray (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) { }
	}
}
