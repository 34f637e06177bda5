// Stand-in for the Meridian SDK's entry class (com.sysanex.meridian.Meridian), which the 001 binding does not hold: Configure keeps the account and the API base URI; nothing is sent.
using System;
using Android.Content;
using Android.Runtime;

namespace Selnora.Meridian
{
	[Register ("com/sysanex/meridian/Meridian", DoNotGenerateAcw = true)]
	public sealed class Meridian : Java.Lang.Object
	{
		static Meridian shared;

		Meridian (Context context, string editorToken)
		{
			Context = context;
			EditorToken = editorToken;
			APIBaseUri = Android.Net.Uri.Parse (BuildConfig.MeridianApiBaseUri);
		}

		public static string VersionName => BuildConfig.VersionName;
		public static string ApiVersion => BuildConfig.MeridianApiVersion;

		// As in the SDK, Shared is there only after Configure.
		public static Meridian Shared => shared ?? throw new InvalidOperationException ("Meridian.Configure must be called first.");

		public static void Configure (Context context, string editorToken) => shared = new Meridian (context, editorToken);

		public Context Context { get; }
		public string EditorToken { get; }
		public Android.Net.Uri APIBaseUri { get; set; }
	}
}
