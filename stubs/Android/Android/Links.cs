// Stand-in for android.text's spannable text, URL spans and link movement as the SafeZone sign-up screen calls them: spans are kept in memory by their range; a touch on a text with no laid-out links is not handled.
using System;
using System.Collections.Generic;
using Android.Runtime;

namespace Android.Text
{
	[Flags]
	public enum SpanTypes { ExclusiveExclusive = 0x21, ExclusiveInclusive = 0x22, InclusiveExclusive = 0x11, InclusiveInclusive = 0x12 }

	public interface ISpannable : ISpanned
	{
		void SetSpan (Java.Lang.Object what, int start, int end, SpanTypes flags);
		void RemoveSpan (Java.Lang.Object what);
	}

	// A text with spans; a span not set on it has start, end and flags -1 / 0, as on Android.
	[Register ("android/text/SpannableString", DoNotGenerateAcw = true)]
	public class SpannableString : Java.Lang.Object, ISpannable
	{
		readonly string value;
		readonly Dictionary<Java.Lang.Object, (int Start, int End, SpanTypes Flags)> spans = new ();

		public SpannableString (string value) { this.value = value ?? ""; }
		public int Length () => value.Length;
		public char CharAt (int index) => value [index];
		public override string ToString () => value;

		public void SetSpan (Java.Lang.Object what, int start, int end, SpanTypes flags)
		{
			if (start < 0 || end < start || end > value.Length)
				throw new ArgumentOutOfRangeException (nameof (start));
			spans [what] = (start, end, flags);
		}

		public void RemoveSpan (Java.Lang.Object what) => spans.Remove (what);
		public int GetSpanStart (Java.Lang.Object what) => spans.TryGetValue (what, out var s) ? s.Start : -1;
		public int GetSpanEnd (Java.Lang.Object what) => spans.TryGetValue (what, out var s) ? s.End : -1;
		public SpanTypes GetSpanFlags (Java.Lang.Object what) => spans.TryGetValue (what, out var s) ? s.Flags : 0;
	}
}

namespace Android.Text.Style
{
	[Register ("android/text/style/URLSpan", DoNotGenerateAcw = true)]
	public class URLSpan : Java.Lang.Object
	{
		public URLSpan (string url) { URL = url; }
		public string URL { get; }
	}
}

namespace Android.Text.Method
{
	public interface IMovementMethod
	{
	}

	// Opens a link under a touch; the stand-in lays out no text, so no touch lands on a link and none is handled.
	[Register ("android/text/method/LinkMovementMethod", DoNotGenerateAcw = true)]
	public class LinkMovementMethod : Java.Lang.Object, IMovementMethod
	{
		public virtual bool OnTouchEvent (Android.Widget.TextView widget, ISpannable buffer, Android.Views.MotionEvent e) => false;
	}
}

namespace Android.Widget
{
	public partial class TextView
	{
		public Android.Text.Method.IMovementMethod MovementMethod { get; set; }

		// The text is kept as plain characters, so it carries no URL spans.
		public Android.Text.Style.URLSpan [] GetUrls () => new Android.Text.Style.URLSpan [0];
	}
}

namespace Google.Android.Material.Tabs
{
	// Only named by a using line; nothing is called.
	[Register ("com/google/android/material/tabs/TabLayout", DoNotGenerateAcw = true)]
	public class TabLayout : global::Android.Widget.FrameLayout
	{
		public TabLayout (global::Android.Content.Context context) : base (context) { }
	}
}
