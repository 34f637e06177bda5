// Stand-in for org.json's JSONObject and JSONArray, holding values in plain collections.
using System;
using System.Collections.Generic;
using Android.Runtime;

namespace Org.Json
{
	[Register ("org/json/JSONObject", DoNotGenerateAcw = true)]
	public class JSONObject : Java.Lang.Object
	{
		readonly Dictionary<string, object> values = new Dictionary<string, object> ();
		public JSONObject () { }
		public JSONObject (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) { }
		public JSONObject Put (string name, Java.Lang.Object value) { values [name] = value; return this; }
		public Java.Lang.Object Opt (string name) => values.TryGetValue (name, out var value) ? value as Java.Lang.Object : null;
		public bool Has (string name) => values.ContainsKey (name);
	}

	[Register ("org/json/JSONArray", DoNotGenerateAcw = true)]
	public class JSONArray : Java.Lang.Object
	{
		readonly List<object> values = new List<object> ();
		public JSONArray () { }
		public JSONArray (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) { }
		public int Length () => values.Count;
		public JSONArray Put (Java.Lang.Object value) { values.Add (value); return this; }
	}
}
