// Stand-in for java.util as the bindings name it: Date and Locale carry the managed value.
using System;
using Android.Runtime;

namespace Java.Util
{
	[Register ("java/util/Date", DoNotGenerateAcw = true)]
	public class Date : Java.Lang.Object
	{
		public Date (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) { }
		public long Time { get; set; }
	}

	[Register ("java/util/Locale", DoNotGenerateAcw = true)]
	public sealed class Locale : Java.Lang.Object
	{
		Locale (string language) { Language = language; }
		public Locale (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) { }
		public static Locale Default => new Locale (System.Globalization.CultureInfo.CurrentCulture.TwoLetterISOLanguageName);
		public string Language { get; }
		public override string ToString () => Language;
	}
}
