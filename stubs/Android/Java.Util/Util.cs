// Stand-in for java.util as the bindings name it: Date and Locale carry the managed value.
using System;
using Android.Runtime;

namespace Java.Util
{
	[Register ("java/util/Date", DoNotGenerateAcw = true)]
	public class Date : Java.Lang.Object
	{
		public Date () : this (DateTimeOffset.UtcNow.ToUnixTimeMilliseconds ()) { }
		public Date (long milliseconds) { Time = milliseconds; }
		public Date (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) { }
		public long Time { get; set; }
	}

	[Register ("java/util/Locale", DoNotGenerateAcw = true)]
	public sealed class Locale : Java.Lang.Object
	{
		public Locale (string language) : this (language, "") { }
		public Locale (string language, string country)
		{
			Language = language;
			Country = country;
		}
		public Locale (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) { }
		public static Locale Default => new Locale (System.Globalization.CultureInfo.CurrentCulture.TwoLetterISOLanguageName);
		public string Language { get; }
		public string Country { get; }
		public override string ToString () => string.IsNullOrEmpty (Country) ? Language : Language + "_" + Country;
	}
}
