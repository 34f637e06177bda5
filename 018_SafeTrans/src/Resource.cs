namespace SafeTrans
{
	public partial class Resource
	{
		
		public partial class Styleable
		{
			
			/// <summary>
			/// Private so the class cannot be instantiated; it only groups nested members.
			/// </summary>
			private Styleable ()
			{
			}
		}
		
		/// <summary>
		/// Holds the ids of the XML resources; each constant is the hex value in the comment above
		/// it, shown in decimal.
		/// </summary>
		public class Xml
		{
			
			// aapt resource value: 0x7f130000
			public const int belvedere_attachment_storage_v2 = 2131951616;
			
			// aapt resource value: 0x7f130001
			public const int development_preferences = 2131951617;
			
			// aapt resource value: 0x7f130002
			public const int image_share_filepaths = 2131951618;
			
			// aapt resource value: 0x7f130003
			public const int microsoft_maui_essentials_fileprovider_file_paths = 2131951619;
			
			// aapt resource value: 0x7f130004
			public const int standalone_badge = 2131951620;
			
			// aapt resource value: 0x7f130005
			public const int standalone_badge_gravity_bottom_end = 2131951621;
			
			// aapt resource value: 0x7f130006
			public const int standalone_badge_gravity_bottom_start = 2131951622;
			
			// aapt resource value: 0x7f130007
			public const int standalone_badge_gravity_top_start = 2131951623;
			
			// aapt resource value: 0x7f130008
			public const int standalone_badge_offset = 2131951624;
			
			/// <summary>
			/// Runs once before the first constant is read, so the runtime can rewrite these ids to
			/// match the packaged resources.
			/// </summary>
			static Xml()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Xml()
			{
			}
		}
	}
}
