// Stand-in for Xamarin.Android's ResourceIdManager: no library resource ids are renumbered at run time here; the app's Resource constants are final.
namespace Android.Runtime
{
	public static class ResourceIdManager
	{
		public static void UpdateIdValues ()
		{
		}
	}
}
