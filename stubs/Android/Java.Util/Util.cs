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
		Locale (string language, string country) { Language = language; Country = country; }
		public Locale (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) { }
		public static Locale Default => new Locale (System.Globalization.CultureInfo.CurrentCulture.TwoLetterISOLanguageName, Region (System.Globalization.CultureInfo.CurrentCulture));
		public string Language { get; }
		public string Country { get; }

		static string Region (System.Globalization.CultureInfo culture)
		{
			try { return culture.Name.Length == 0 ? "" : new System.Globalization.RegionInfo (culture.Name).TwoLetterISORegionName; } catch (ArgumentException) { return ""; }
		}
		/// <summary>
		/// Only the language here; Java's toString joins language and country, as en_US.
		/// </summary>
		public override string ToString () => Language;
	}
}
