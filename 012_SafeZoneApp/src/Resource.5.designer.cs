#pragma warning disable 1591

namespace SafeZoneApp {
	
	
	/// <summary>
	/// Automatically generated class containing application resources from the
	/// project.
	/// </summary>
	public partial class Resource {
		/// <summary>
		/// Class containing application styleable resources from the project.
		/// </summary>
		public partial class Styleable {
			
			private Styleable() {
			}
		}
		
		/// <summary>
		/// Class containing application XML resources from the project.
		/// </summary>
		public class Xml {
			
			public const int belvedere_attachment_storage_v2 = 2131951616;
			
			public const int development_preferences = 2131951617;
			
			public const int image_share_filepaths = 2131951618;
			
			public const int provider_paths = 2131951619;
			
			public const int standalone_badge = 2131951620;
			
			public const int standalone_badge_gravity_bottom_end = 2131951621;
			
			public const int standalone_badge_gravity_bottom_start = 2131951622;
			
			public const int standalone_badge_gravity_top_start = 2131951623;
			
			public const int standalone_badge_offset = 2131951624;
			
			public const int xamarin_essentials_fileprovider_file_paths = 2131951625;
			
			static Xml() {
				Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Xml() {
			}
		}
	}
}
#pragma warning restore 1591
