/*
 * Refreshes Android resource ID values once, when this nested class is first used.
 */
#pragma warning disable 1591

namespace SafeTrans
{
	public partial class Resource
	{
		public partial class Color
		{
			static Color()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}

			/// <summary>
			/// Private, so the class can't be instantiated.
			/// </summary>
			private Color() { }
		}
	}
}
#pragma warning restore 1591
