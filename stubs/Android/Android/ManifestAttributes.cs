// Stand-in for Xamarin.Android's [IntentFilter] and [BroadcastReceiver] manifest attributes, the launch mode an activity's manifest entry takes and the intent names they use: they only describe the manifest entry; nothing reads them at run time here.
using System;

namespace Android.App
{
	[AttributeUsage (AttributeTargets.Class, AllowMultiple = true)]
	public sealed class IntentFilterAttribute : Attribute
	{
		public IntentFilterAttribute (string [] actions) { Actions = actions; }

		public string [] Actions { get; }
		public string [] Categories { get; set; }
		public string DataScheme { get; set; }
	}
}

namespace Android.Content
{
	public partial class Intent
	{
		public const string ActionBootCompleted = "android.intent.action.BOOT_COMPLETED";
		public const string CategoryBrowsable = "android.intent.category.BROWSABLE";
		public const string CategoryDefault = "android.intent.category.DEFAULT";
	}

	[AttributeUsage (AttributeTargets.Class)]
	public sealed class BroadcastReceiverAttribute : Attribute
	{
	}
}

namespace Android.Content.PM
{
	public enum LaunchMode { SingleTop = 1 }
}
