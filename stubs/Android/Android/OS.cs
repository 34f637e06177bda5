// Stand-in for android.os as the code calls it: Bundle holds values in memory; Binder and IBinder mark a bound service.
using System;
using System.Collections.Generic;
using Android.Runtime;

namespace Android.OS
{
	public interface IBinder : IJavaObject
	{
	}

	[Register ("android/os/Binder", DoNotGenerateAcw = true)]
	public class Binder : Java.Lang.Object, IBinder
	{
		public Binder () { }
		public Binder (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) { }
	}

	[Register ("android/os/Bundle", DoNotGenerateAcw = true)]
	public sealed partial class Bundle : Java.Lang.Object
	{
		readonly Dictionary<string, object> values = new Dictionary<string, object> ();

		public Bundle () { }
		public Bundle (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) { }

		public bool ContainsKey (string key) => values.ContainsKey (key);
		public ICollection<string> KeySet () => values.Keys;
		/// <summary>
		/// A null key throws here, where Android's bundle accepts one.
		/// </summary>
		public void PutString (string key, string value) => values [key] = value;
		public string GetString (string key) => values.TryGetValue (key, out var value) ? value as string : null;
		public void PutInt (string key, int value) => values [key] = value;
		public int GetInt (string key) => GetInt (key, 0);
		public int GetInt (string key, int defaultValue) => values.TryGetValue (key, out var value) && value is int i ? i : defaultValue;
		public void PutBoolean (string key, bool value) => values [key] = value;
		public bool GetBoolean (string key) => values.TryGetValue (key, out var value) && value is bool b && b;
		public void PutBundle (string key, Bundle value) => values [key] = value;
		public Bundle GetBundle (string key) => values.TryGetValue (key, out var value) ? value as Bundle : null;
	}
}
